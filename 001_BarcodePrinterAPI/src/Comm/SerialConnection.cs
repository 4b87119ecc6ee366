using System;
using System.Runtime.InteropServices;
using System.IO.Ports;
using System.IO;
using BarcodePrinter_API;
using System.Security.Principal;
using System.Management;
using System.Threading;

namespace BarcodePrinter_API.Comm
{
    /// <summary>
    /// Serial comms class implementation.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class SerialConnection : IPrinterConnection, IDisposable
    {
        /// <summary>
        /// Infinite serial read timeout constant.
        /// </summary>
        public const Int32 InfiniteTimeout = -1;

        /// <summary>
        /// Default port name constant.
        /// </summary>
        public const string DefaultPortName = "COM1";

        /// <summary>
        /// Default serial baudrate constant.
        /// </summary>
        public const Int32 DefaultBaudRate = 9600;

        /// <summary>
        /// Default serial parity constant.
        /// </summary>
        public const SerialParity DefaultParity = SerialParity.None;

        /// <summary>
        /// Default serial data bits constant.
        /// </summary> 
        public const Int32 DefaultDataBits = 8;

        /// <summary>
        /// Default serial stop bits constant.
        /// </summary>
        public const SerialStopBits DefaultStopBits = SerialStopBits.One;

        /// <summary>
        /// Default serial methods of handshaking constant.
        /// </summary>
        public const SerialHandshake DefaultHandshake = SerialHandshake.None;

        /// <summary>
        /// Serial port object.
        /// </summary>
        private SerialPort serialPort = null;
        
        /// <summary>
        /// Port name variable.
        /// "COM1" - Default port name.
        /// </summary>
        private string portName;
        /// <summary>
        /// These fields hold the settings until Open copies them into a new SerialPort. Values
        /// passed to Init therefore take effect only on the next Open.
        /// </summary>
        private int baudRate;
        private Parity parity;
        private int dataBits;
        private StopBits stopBits;
        private Handshake handshake;
        private Int32 writeTimeout;
        private Int32 readTimeout;
        /// <summary>
        /// True means a built-in port. Open sets it from the device ID, and Close adds its extra
        /// 500 ms wait only when it is false.
        /// </summary>
        private bool isNonVirtualPort;

        public Int32 WriteTimeout
        { 
            get 
            { 
                return writeTimeout;
            }
            set 
            {
                writeTimeout = value;
                // Before Open the value is only stored. Open copies it into the new port.
                if (null != serialPort)
                {
                    serialPort.WriteTimeout = value;
                }
            }
        }

        public Int32 ReadTimeout
        { 
            get 
            { 
                return readTimeout;
            }
            set 
            {
                readTimeout = value;
                // Before Open the value is only stored. Open copies it into the new port.
                if (null != serialPort)
                {
                    serialPort.ReadTimeout = value;
                }
            }
        }

        /// <summary>
        /// Checks if channel accept write operation.
        /// </summary>
        public bool CanWrite { get { return true; } }

        /// <summary>
        /// Checks if channel accept read operation.
        /// </summary>
        public bool CanRead { get { return true; } }

        /// <summary>
        /// Checks if channel is connected.
        /// </summary>
        public bool IsConnected { get { return (serialPort != null) && serialPort.IsOpen; } }
        
        /// <summary>
        /// Checks if channel accept asynchronous operations.
        /// </summary>
        public bool IsAsync { get { return true; } }

        /// <summary>
        /// Retrieves the Port Name.
        /// </summary>
        public string PortName { get { return portName;}}

        /// <summary>
        /// Initialize all constructors parameters
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="baudRate"></param>
        /// <param name="parity"></param>
        /// <param name="dataBits"></param>
        /// <param name="stopBits"></param>
        /// <param name="handshake"></param>
        private void InitConstructors(string portName, int baudRate, SerialParity parity,
            int dataBits, SerialStopBits stopBits, SerialHandshake handshake)
        {
            // The name must start with "COM". For example, "COM3" passes, while "com3" throws. A
            // null name throws NullReferenceException here, before any check.
            if (0 == portName.IndexOf("COM"))
            {
                this.portName = portName;
            }
            else
            {
                throw new BarcodePrinterIllegalArgumentException();
            }
            if (0 < baudRate)
            {
                this.baudRate = baudRate;
            }
            else
            {
                throw new BarcodePrinterIllegalArgumentException();
            }
            // The enum values are cast straight to the System.IO.Ports types, so each library enum
            // must keep the same numeric values as its SerialPort counterpart.
            if (Enum.IsDefined(typeof(SerialParity), parity))
            {
                this.parity = (Parity)parity;
            }
            else
            {
                throw new BarcodePrinterIllegalArgumentException();
            }
            // The range 5 to 8 is the range SerialPort.DataBits accepts.
            if (5 <= dataBits && 8 >= dataBits)
            {
                this.dataBits = dataBits;
            }
            else
            {
                throw new BarcodePrinterIllegalArgumentException();
            }
            // None is rejected here because SerialPort does not accept StopBits.None.
            if (Enum.IsDefined(typeof(SerialStopBits), stopBits) && SerialStopBits.None != stopBits)
            {
                this.stopBits = (StopBits)stopBits;
            }
            else
            {
                throw new BarcodePrinterIllegalArgumentException();
            }
            if (Enum.IsDefined(typeof(SerialHandshake), handshake))
            {
                this.handshake = (Handshake)handshake;
            }
            else
            {
                throw new BarcodePrinterIllegalArgumentException();
            }
            // This only drops the reference and does not close the port. Init calls Close before
            // reaching this point.
            serialPort = null;

            // preset for non virtual port (Serial speed bug)
            isNonVirtualPort = true;
        }

        /// <summary>
        /// Serial communications constructor.
        /// </summary>
        public SerialConnection()
        {
            InitConstructors(DefaultPortName, DefaultBaudRate, DefaultParity, DefaultDataBits,
                DefaultStopBits, DefaultHandshake);
            // Both timeouts default to InfiniteTimeout, so reads and writes block until they
            // complete unless changed. serialPort is still null, so only the fields are set.
            WriteTimeout = InfiniteTimeout;
            ReadTimeout = InfiniteTimeout;
        }

        /// <summary>
        /// Serial communications constructor where we set the Port name.
        /// </summary>
        /// <param name="portName"></param>
        public SerialConnection(string portName)
        {
            InitConstructors(portName, DefaultBaudRate, DefaultParity, DefaultDataBits,
                DefaultStopBits, DefaultHandshake);
            WriteTimeout = InfiniteTimeout;
            ReadTimeout = InfiniteTimeout;
        }

        /// <summary>
        /// Serial communications constructor.
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="baudRate"></param>
        /// <param name="parity"></param>
        /// <param name="dataBits"></param>
        /// <param name="stopBits"></param>
        /// <param name="handshake"></param>
        public SerialConnection(string portName, int baudRate, SerialParity parity,
            int dataBits, SerialStopBits stopBits, SerialHandshake handshake)
        {
            InitConstructors(portName, baudRate, parity, dataBits,
                stopBits, handshake);
            WriteTimeout = InfiniteTimeout;
            ReadTimeout = InfiniteTimeout;
        }

        /// <summary>
        /// Destructor.
        /// </summary>
        ~SerialConnection()
        {
            try
            {
                Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Dipose operation (close)
        /// </summary>
        public void Dispose()
        {
            Close();
        }

        /// <summary>
        /// Checks the serial ports names.
        /// </summary>
        /// <returns></returns>
        public static string[] GetPortNames()
        {
            try
            {
                // These arrays exist only to fill the ref parameters. Their contents after the
                // call are ignored.
                string[] array_ret_useless_1 = new string[]{};
                string[] array_ret_useless_2 = new string[] { };
                return EnumPort.GetPortNames(EnumPort.SearchType.Serial, ref array_ret_useless_1, ref array_ret_useless_2);
            }
            catch
            {
                // Any error from the enumeration is replaced by BarcodePrinterGeneralException,
                // and the original exception is not kept.
                throw new BarcodePrinterGeneralException();
            }
        }

        /// <summary>
        /// Port and Serial properties specific initialization.
        /// </summary>
        /// <param name="portName"></param>
        public void Init(string portName)
        {
            Init(portName, DefaultBaudRate, DefaultParity,
                DefaultDataBits, DefaultStopBits, DefaultHandshake);
        }

        /// <summary>
        /// Serial specific initialization.
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="baudRate"></param>
        /// <param name="parity"></param>
        /// <param name="dataBits"></param>
        /// <param name="stopBits"></param>
        /// <param name="handshake"></param>
        public void Init(string portName, int baudRate, SerialParity parity,
            int dataBits, SerialStopBits stopBits, SerialHandshake handshake)
        {
            // Closing first means the new settings apply only to a later Open. The port is left
            // closed.
            Close();
            InitConstructors(portName, baudRate, parity, dataBits,
                stopBits, handshake);
        }

        /// <summary>
        /// Converts object to string.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return "Serial:" + portName + ":" + baudRate + ":" + dataBits + ":" + parity + ":" + stopBits + ":" + handshake;
        }

        /// <summary>
        /// Opens the serial port communication.
        /// </summary>
        public void Open()
        {
            // doRelease becomes true only after every step succeeds. Otherwise the finally block
            // closes the half-opened port.
            bool doRelease = false;
            // Closing first turns a call on an open connection into a reopen with the current
            // settings.
            Close();
            try
            {
                serialPort = new SerialPort();
                serialPort.PortName = portName;
                serialPort.BaudRate = baudRate;
                serialPort.Parity = parity;
                serialPort.DataBits = dataBits;
                serialPort.StopBits = stopBits;
                serialPort.Handshake = handshake;
                // RTS is raised on open whatever the Handshake setting is.
                serialPort.RtsEnable = true;
                serialPort.ReadTimeout = ReadTimeout;
                serialPort.WriteTimeout = WriteTimeout;
                serialPort.Open();
                
                // check whether the port is a built-in one (serial speed bug)
                Int32 _cnt = 0;
                string[] _ret_names;
                string[] _ret_names_useless = new string[] { };
                string[] _ret_DeviceID = new string[] { };
                // This runs after the port is open, so an error here still fails Open and closes
                // the port.
                _ret_names = EnumPort.GetPortNames(EnumPort.SearchType.Serial, ref _ret_names_useless, ref _ret_DeviceID);

                foreach (string item in _ret_names)
                {
                    if (item == portName)
                    {
                        // _cnt pairs each name with the device ID at the same index, and an ID
                        // containing "ACPI\" marks a built-in port. If the name is not listed, the
                        // flag keeps its earlier value, true after InitConstructors.
                        isNonVirtualPort = _ret_DeviceID[_cnt].Contains("ACPI\\");
                        break;
                    }
                    _cnt++;
                }
                
                doRelease = true;
            }
            catch (System.IO.IOException)
            {
                throw new BarcodePrinterConnectionException();
            }
            catch (ArgumentOutOfRangeException)
            {
                // Settings that SerialPort rejects as out of range become the illegal-argument
                // exception.
                throw new BarcodePrinterIllegalArgumentException();
            }
            catch
            {
                throw new BarcodePrinterGeneralException();
            }
            finally
            {
                if (!doRelease)
                {
                    Close();
                }
            }
        }

        /// <summary>
        /// Closes the serial port communication.
        /// </summary>
        public void Close()
        {
            bool doRelease = false;
            try
            {
                int retries = 0;
                // Pending output gets up to 5 x 100 ms = 500 ms to drain. Whatever is left is then
                // discarded before closing.
                if (IsConnected)
                {
                    while (0 != serialPort.BytesToWrite && retries < 5)
                    {
                        Thread.Sleep(100);
                        retries++;
                    }
                    if (0 != serialPort.BytesToWrite)
                    {
                        serialPort.DiscardOutBuffer();
                    }
                    serialPort.Close();
                    serialPort.Dispose();
                    // Virtual ports get an extra 500 ms pause after closing, before any reopen.
                    if (!isNonVirtualPort) Thread.Sleep(500);
                }
                // The reference is also cleared when the port was not open, so a closed port
                // object is dropped as well.
                serialPort = null;
                doRelease = true;
            }
            catch (System.IO.IOException)
            {
                throw new BarcodePrinterConnectionException();
            }
            catch
            {
                throw new BarcodePrinterGeneralException();
            }
            finally
            {
                // On failure the port gets one more close attempt without draining. Errors from it
                // are swallowed, so the exception mapped in the catch is the one that leaves.
                if (!doRelease)
                {
                    try
                    {
                        if (IsConnected)
                        {
                            serialPort.Close();
                            serialPort = null;
                        }
                    }
                    catch
                    {
                        serialPort = null;
                    }
                }
            }
        }

        /// <summary>
        /// Write data from array to serial port.
        /// </summary>
        /// <param name="array"></param>
        public void Write(byte[] array)
        {
            Write(array, 0, array.Length);
        }

        /// <summary>
        /// Write data from array to serial port.
        /// </summary>
        /// <param name="array"></param>
        /// <param name="offset"></param>
        /// <param name="count"></param>
        public void Write(byte[] array, int offset, int count)
        {
            // This check sits outside the try, so the connection exception is thrown as is rather
            // than remapped to a general one.
            if (!IsConnected)
            {
                throw new BarcodePrinterConnectionException();
            }
            try
            {
                int min;
                int bytesWritten = 0;
                for (; bytesWritten < count; )
                {
                    // Output is written in pieces no larger than the free space in the output
                    // buffer. For example, with WriteBufferSize 2048, 2000 bytes pending and 500
                    // to send, the first piece is 48 bytes.
                    min = Math.Min(serialPort.WriteBufferSize - serialPort.BytesToWrite, count - bytesWritten);
                    serialPort.Write(array, offset + bytesWritten, min);
                    bytesWritten += min;
                }
            }
            catch (TimeoutException)
            {
                throw new BarcodePrinterWriteTimeoutException();
            }
            catch (System.IO.IOException)
            {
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
        /// Read data from serial port to array.
        /// </summary>
        /// <param name="array"></param>
        /// <param name="offset"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public int Read(byte[] array, int offset, int count)
        {
            int readBytes = 0;
            if (!IsConnected)
            {
                throw new BarcodePrinterConnectionException();
            }
            try
            {
                // This may return fewer than count bytes, as soon as some are available. With
                // InfiniteTimeout it blocks until at least one byte arrives.
                readBytes = serialPort.Read(array, offset, count);
            }
            catch (TimeoutException)
            {
                throw new BarcodePrinterReadTimeoutException();
            }
            catch (System.IO.IOException)
            {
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
            return readBytes;
        }

        /// <summary>
        /// Get the amount of bytes ready for reading in serial port buffer.
        /// </summary>
        /// <returns></returns>
        public int BytesAvailable()
        {
            // This returns 0 instead of throwing when not connected, so WaitForData on a closed
            // port simply waits out its timeout.
            return (IsConnected) ? serialPort.BytesToRead : 0;
        }

        /// <summary>
        /// Periodically checks if data arrives from the port before maxTimeout is reached.
        /// Waits maximum timeout if no data appears at serial port.
        /// </summary>
        /// <param name="maxTimeout"></param>
        public void WaitForData(int maxTimeout)
        {
            // InfiniteTimeout loops until data arrives, and zero or other negative values return
            // at once. On expiry no exception is thrown, so callers must check BytesAvailable
            // themselves.
            while (InfiniteTimeout == maxTimeout || 0 < maxTimeout)
            {
                if (0 != BytesAvailable())
                    break;

                if (InfiniteTimeout == maxTimeout)
                {
                    System.Threading.Thread.Sleep(10);
                }
                else
                {
                    // A positive timeout is spent in steps of at most 10 ms. For example, 25
                    // sleeps 10, 10 and then 5.
                    int sleepSize = Math.Min(10, maxTimeout);
                    System.Threading.Thread.Sleep(sleepSize);
                    maxTimeout = maxTimeout - sleepSize;
                }
            }
        }
    }
}
