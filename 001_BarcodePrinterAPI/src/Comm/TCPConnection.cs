using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Runtime.InteropServices;

namespace BarcodePrinter_API.Comm
{
    /// <summary>
    /// TCP connection to a printer (raw port, usually 9100). Received bytes are collected in the
    /// background into an ASyncState queue, which Read, BytesAvailable and WaitForData drain.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class TCPConnection : IPrinterConnection, IDisposable
    {
        /// <summary>
        /// -1 is the value WaitOne treats as waiting without limit.
        /// </summary>
        public const int InfiniteTimeout = -1;

        private const int ReceiveBufferSize = 4096;

        /// <summary>
        /// How long Close waits for the background read to notice the closed socket.
        /// </summary>
        private const int CloseWaitTime = 1000;

        private string address;
        private int port;
        private int writeTimeout;
        private int readTimeout;

        private TcpClient tcpClient;
        private NetworkStream netStream;
        private ASyncState asyncState;
        private ManualResetEvent manualEvent;

        public int WriteTimeout
        {
            get { return writeTimeout; }
            set
            {
                writeTimeout = value;
                // Before Open the value is only stored; Open copies it into the stream.
                if (null != netStream)
                {
                    netStream.WriteTimeout = ToStreamTimeout(value);
                }
            }
        }

        public int ReadTimeout
        {
            get { return readTimeout; }
            set { readTimeout = value; }
        }

        public bool CanWrite { get { return true; } }

        public bool CanRead { get { return true; } }

        public bool IsConnected { get { return (null != tcpClient) && tcpClient.Connected; } }

        public bool IsAsync { get { return true; } }

        public string Address { get { return address; } }

        public int Port { get { return port; } }

        /// <summary>
        /// address is an IPv4 or IPv6 address or a host name; port is 0 to 65535.
        /// </summary>
        public TCPConnection(string address, int port)
        {
            if (string.IsNullOrEmpty(address) || port < IPEndPoint.MinPort || port > IPEndPoint.MaxPort)
            {
                throw new BarcodePrinterIllegalArgumentException();
            }
            this.address = address;
            this.port = port;
            writeTimeout = InfiniteTimeout;
            readTimeout = InfiniteTimeout;
        }

        ~TCPConnection()
        {
            try
            {
                Close();
            }
            catch
            {
            }
        }

        public void Dispose()
        {
            Close();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The address as text, IPv4 dotted; IPv6 without the dotted IPv4 tail that
        /// IPAddress.ToString gives transitional addresses. With expand every group is written
        /// with four digits ("0000:0000:0000:0000:0000:0000:0000:0001"), else the longest run of
        /// two or more zero groups becomes "::" ("::1"). A scope ID is kept as "%n".
        /// </summary>
        public static string IPAddressNonTransitional(bool expand, IPAddress address)
        {
            if (AddressFamily.InterNetworkV6 != address.AddressFamily)
            {
                return address.ToString();
            }

            byte[] bytes = address.GetAddressBytes();
            var groups = new string[8];
            int runStart = -1, runLength = 0;
            for (int i = 0, start = 0; i < groups.Length; i++)
            {
                int group = (bytes[2 * i] << 8) | bytes[2 * i + 1];
                groups[i] = group.ToString(expand ? "x4" : "x");
                if (0 != group)
                {
                    start = i + 1;
                }
                else if (i + 1 - start > runLength)
                {
                    runStart = start;
                    runLength = i + 1 - start;
                }
            }

            string text;
            if (expand || runLength < 2)
            {
                text = string.Join(":", groups);
            }
            else
            {
                text = string.Join(":", groups, 0, runStart) + "::" +
                    string.Join(":", groups, runStart + runLength, groups.Length - runStart - runLength);
            }
            if (0 != address.ScopeId)
            {
                text += "%" + address.ScopeId;
            }
            return text;
        }

        public override string ToString()
        {
            return "TCP:" + address + ":" + port;
        }

        public void Open()
        {
            bool isSucceeded = false;
            Close();
            try
            {
                IPAddress ip;
                if (IPAddress.TryParse(address, out ip))
                {
                    tcpClient = new TcpClient(ip.AddressFamily);
                    tcpClient.Connect(ip, port);
                }
                else
                {
                    // A host name: its addresses are tried in turn.
                    foreach (IPAddress candidate in Dns.GetHostAddresses(address))
                    {
                        tcpClient = new TcpClient(candidate.AddressFamily);
                        try
                        {
                            tcpClient.Connect(candidate, port);
                            break;
                        }
                        catch (SocketException)
                        {
                            tcpClient.Close();
                            tcpClient = null;
                        }
                    }
                    if (null == tcpClient)
                    {
                        throw new IOException();
                    }
                }

                netStream = tcpClient.GetStream();
                netStream.WriteTimeout = ToStreamTimeout(writeTimeout);

                manualEvent = new ManualResetEvent(false);
                asyncState = new ASyncState(ReceiveBufferSize);
                asyncState.Init(netStream, manualEvent);
                netStream.BeginRead(asyncState.Buffer, 0, asyncState.Buffer.Length, EndReadCallback, asyncState);

                isSucceeded = true;
            }
            catch (SocketException)
            {
                throw new BarcodePrinterConnectionException();
            }
            catch (IOException)
            {
                throw new BarcodePrinterConnectionException();
            }
            catch
            {
                throw new BarcodePrinterGeneralException();
            }
            finally
            {
                if (!isSucceeded)
                {
                    Close();
                }
            }
        }

        /// <summary>
        /// Queues what arrived and starts the next read. When the peer closes the connection or
        /// the read fails, the error is kept in ExceptionInfo (which wakes waiting readers) and
        /// manualEvent tells Close that reading has ended.
        /// </summary>
        private void EndReadCallback(IAsyncResult asyncResult)
        {
            var state = (ASyncState)asyncResult.AsyncState;
            try
            {
                int count = state.NetStream.EndRead(asyncResult);
                if (0 == count)
                {
                    throw new IOException("The connection was closed by the peer.");
                }
                state.SendDataToQueue(state.Buffer, 0, count);
                state.NetStream.BeginRead(state.Buffer, 0, state.Buffer.Length, EndReadCallback, state);
            }
            catch (Exception e)
            {
                state.ExceptionInfo = e;
                state.ManualEvent.Set();
            }
        }

        public void Close()
        {
            try
            {
                if (null != tcpClient)
                {
                    tcpClient.Close();
                    tcpClient = null;
                }
                if (null != manualEvent)
                {
                    manualEvent.WaitOne(CloseWaitTime);
                    manualEvent.Close();
                    manualEvent = null;
                }
                if (null != asyncState)
                {
                    asyncState.Dispose();
                    asyncState = null;
                }
                netStream = null;
            }
            catch
            {
                throw new BarcodePrinterGeneralException();
            }
            finally
            {
                tcpClient = null;
                netStream = null;
            }
        }

        public void Write(byte[] array)
        {
            Write(array, 0, array.Length);
        }

        public void Write(byte[] array, int offset, int count)
        {
            if (!IsConnected)
            {
                throw new BarcodePrinterConnectionException();
            }
            try
            {
                netStream.Write(array, offset, count);
            }
            catch (IOException e)
            {
                if (IsTimeout(e))
                {
                    throw new BarcodePrinterWriteTimeoutException();
                }
                throw new BarcodePrinterConnectionException();
            }
            catch (ArgumentOutOfRangeException)
            {
                throw new BarcodePrinterIllegalArgumentException();
            }
            catch
            {
                throw new BarcodePrinterGeneralException();
            }
        }

        /// <summary>
        /// Waits up to ReadTimeout for received bytes and returns up to count of them. Once the
        /// peer has closed, the bytes still queued are returned, then ConnectionException.
        /// </summary>
        public int Read(byte[] array, int offset, int count)
        {
            if (!IsConnected)
            {
                throw new BarcodePrinterConnectionException();
            }
            try
            {
                asyncState.DataEvent.WaitOne(readTimeout < 0 ? InfiniteTimeout : readTimeout);
                if (0 < asyncState.Available)
                {
                    return asyncState.GetDataFromQueue(array, offset, count);
                }
            }
            catch (ArgumentException)
            {
                throw new BarcodePrinterIllegalArgumentException();
            }
            catch
            {
                throw new BarcodePrinterGeneralException();
            }
            if (null != asyncState.ExceptionInfo)
            {
                throw new BarcodePrinterConnectionException();
            }
            throw new BarcodePrinterReadTimeoutException();
        }

        public int BytesAvailable()
        {
            return IsConnected ? asyncState.Available : 0;
        }

        /// <summary>
        /// Returns when data arrives or maxTimeout (ms) passes; InfiniteTimeout waits without
        /// limit, zero and other negative values return at once.
        /// </summary>
        public void WaitForData(int maxTimeout)
        {
            if (IsConnected && (InfiniteTimeout == maxTimeout || 0 < maxTimeout))
            {
                asyncState.DataEvent.WaitOne(maxTimeout);
            }
        }

        /// <summary>
        /// NetworkStream rejects 0; like a negative value it means no limit here.
        /// </summary>
        private static int ToStreamTimeout(int timeout)
        {
            return (0 < timeout) ? timeout : Timeout.Infinite;
        }

        private static bool IsTimeout(IOException e)
        {
            var socketException = e.InnerException as SocketException;
            return null != socketException && SocketError.TimedOut == socketException.SocketErrorCode;
        }
    }
}
