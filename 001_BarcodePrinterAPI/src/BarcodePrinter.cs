using System.Runtime.InteropServices;

using BarcodePrinter_API.Comm;

namespace BarcodePrinter_API
{
    /// <summary>
    /// A printer: the connection an emulation's PrintOut writes its queued commands to. Open the
    /// connection before PrintOut.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class BarcodePrinter
    {
        private IPrinterConnection connection;

        public BarcodePrinter()
        {
        }

        public BarcodePrinter(IPrinterConnection connection)
        {
            Connection = connection;
        }

        public IPrinterConnection Connection
        {
            get { return connection; }
            set
            {
                if (null == value)
                {
                    throw new BarcodePrinterIllegalArgumentException();
                }
                connection = value;
            }
        }

        /// <summary>
        /// Writes every chunk of the queue to the connection in order and empties the queue.
        /// </summary>
        internal void Send(System.Collections.Generic.Queue<byte[]> queue)
        {
            if (null == connection)
            {
                throw new BarcodePrinterConnectionException();
            }
            while (0 < queue.Count)
            {
                connection.Write(queue.Dequeue());
            }
        }
    }
}
