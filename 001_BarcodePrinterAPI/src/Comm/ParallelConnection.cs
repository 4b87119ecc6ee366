using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace BarcodePrinter_API.Comm
{
    /// <summary>
    /// Parallel (LPT) port connection. It only writes: CanRead is false, Read and BytesAvailable
    /// return 0.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ParallelConnection : IPrinterConnection, IDisposable
    {
        /// <summary>
        /// Starting value of both timeouts. It is passed unchanged to DeviceHandle.Send.
        /// </summary>
        public const int InfiniteTimeout = -1;

        public const string DefaultPortName = "LPT1";

        /// <summary>
        /// The Win32 device namespace prefix: "LPT1" opens as "\\.\LPT1".
        /// </summary>
        private const string DevicePrefix = @"\\.\";

        private string portName;
        private int writeTimeout;
        private int readTimeout;
        private DeviceHandle device;

        public int WriteTimeout
        {
            get { return writeTimeout; }
            set { writeTimeout = value; }
        }

        public int ReadTimeout
        {
            get { return readTimeout; }
            set { readTimeout = value; }
        }

        public bool CanWrite { get { return true; } }

        public bool CanRead { get { return false; } }

        public bool IsConnected { get { return null != device; } }

        public bool IsAsync { get { return true; } }

        public string PortName { get { return portName; } }

        public ParallelConnection()
            : this(DefaultPortName)
        {
        }

        /// <summary>
        /// portName is an LPT port name such as "LPT1".
        /// </summary>
        public ParallelConnection(string portName)
        {
            if (string.IsNullOrEmpty(portName))
            {
                throw new BarcodePrinterIllegalArgumentException();
            }
            this.portName = portName;
            writeTimeout = InfiniteTimeout;
            readTimeout = InfiniteTimeout;
        }

        /// <summary>
        /// The finalizer swallows every exception, because one escaping a finalizer would end the
        /// process.
        /// </summary>
        ~ParallelConnection()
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
            // Close has already released the handle, so the finalizer has nothing left to do.
            GC.SuppressFinalize(this);
        }

        public override string ToString()
        {
            return "Parallel:" + portName;
        }

        public void Open()
        {
            // A reopen first drops any earlier handle. If the new one cannot be created, device
            // stays null and the connection reads as closed.
            Close();
            try
            {
                device = new DeviceHandle(DevicePrefix + portName);
            }
            catch (BarcodePrinterConnectionException)
            {
                // Connection errors pass through unchanged. Any other failure becomes a general
                // exception.
                throw;
            }
            catch
            {
                throw new BarcodePrinterGeneralException();
            }
        }

        public void Close()
        {
            if (null != device)
            {
                device.Dispose();
                // A null device is what marks the connection closed, and it makes a second Close
                // do nothing.
                device = null;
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
                // Writing requires a successful Open first.
                throw new BarcodePrinterConnectionException();
            }
            device.Send(array, offset, count, writeTimeout);
        }

        public int Read(byte[] array, int offset, int count)
        {
            // The arguments are ignored and nothing is copied.
            return 0;
        }

        public int BytesAvailable()
        {
            return 0;
        }

        /// <summary>
        /// No data ever arrives, so this only sleeps out a positive maxTimeout; any other value
        /// returns at once.
        /// </summary>
        public void WaitForData(int maxTimeout)
        {
            if (0 < maxTimeout)
            {
                Thread.Sleep(maxTimeout);
            }
        }
    }
}
