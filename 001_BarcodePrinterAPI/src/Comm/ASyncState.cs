using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Runtime.ExceptionServices;

namespace BarcodePrinter_API.Comm
{
    /// <summary>
    /// ASync status class.
    /// </summary>
    class ASyncState
    {
        private FileStream fStream;
        private NetworkStream netStream;

        /// <summary>
        /// The buffer for the ASyncCallback function.
        /// </summary>
        private byte[] buffer;

        /// <summary>
        /// Holds the last error reported from a background read. Only the ExceptionInfo setter
        /// writes it, so it stays set until a new value replaces it.
        /// </summary>
        private Exception ex = null;

        /// <summary>
        /// ASync thread ended event.
        /// </summary>
        private ManualResetEvent manualEvent;

        /// <summary>
        /// Data arrive event.
        /// </summary>
        private ManualResetEvent dataEvent;

        /// <summary>
        /// HW threads sync mutex. 
        /// </summary>
        private Mutex mut;

        /// <summary>
        /// Input buffer queue.
        /// </summary>
        private Queue<byte[]> queueBuf;

        /// <summary>
        /// GetData index.
        /// </summary>
        private int queueBufLastIndex;

        /// <summary>
        /// Total queue space size.
        /// </summary>
        private int queueBuftotalAvailable;
        private int counter;

        /// <summary>
        /// NetworkStream property.
        /// </summary>
        public NetworkStream NetStream { get { return netStream; } }

        /// <summary>
        /// FileStream property.
        /// </summary>
        public FileStream FStream { get { return fStream; } }

        /// <summary>
        /// Buffer property.
        /// </summary>
        public byte[] Buffer { get { return buffer; } }

        /// <summary>
        /// Queue available data size.
        /// </summary>
        public int Available { get { return queueBuftotalAvailable; } }

        /// <summary>
        /// Manual event reset property.
        /// </summary>
        public ManualResetEvent ManualEvent { get { return manualEvent; } }

        /// <summary>
        /// Data event property.
        /// </summary>
        public ManualResetEvent DataEvent { get { return dataEvent; } }

        /// <summary>
        /// ExceptionInfo setter/getter for exception handling of ASync calls.
        /// Setter: The event is activated (UI thread is reactivated).
        /// Getter: Returns the last ASync thread exception.
        /// </summary>
        public Exception ExceptionInfo
        {
            get { return ex; }
            // Setting an error also signals dataEvent. A thread blocked on DataEvent then wakes
            // and can check ExceptionInfo instead of waiting for bytes that may not come.
            set { ex = value; dataEvent.Set(); } /* Activate UI thread when an exception occur. */
        }

        public int Counter { get { return counter; } set { counter = value; } }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="bufferSize"></param>
        public ASyncState(int bufferSize)
        {
            // Buffer size is fixed here. A zero size gives an empty array, and a negative size
            // throws OverflowException.
            buffer = new byte[bufferSize];
            fStream = null;
            // manualEvent stays null until Init is called, so ManualEvent returns null before
            // that.
            manualEvent = null;
            dataEvent = new ManualResetEvent(false);
            mut = new Mutex();
            queueBuf = new Queue<byte[]>();
            queueBufLastIndex = 0;
            queueBuftotalAvailable = 0;
            counter = 0;
        }

        /// <summary>
        /// Destructor.
        /// </summary>
        ~ASyncState()
        {
            // The finalizer runs Dispose so the mutex handle is closed even if Dispose was never
            // called.
            Dispose();
        }

        /// <summary>
        /// public dispose function.
        /// </summary>
        public void Dispose()
        {
            // After this the queue methods must not be called, because WaitOne on the closed mutex
            // throws ObjectDisposedException.
            mut.Close();
            queueBuf.Clear();
        }

        /// <summary>
        /// Init with FileStream and manual event.
        /// </summary>
        /// <param name="fStream"></param>
        /// <param name="manualEvent"></param>
        public void Init(FileStream fStream, ManualResetEvent manualEvent)
        {
            this.fStream = fStream;
            this.manualEvent = manualEvent;
        }

        /// <summary>
        /// Init with NetworkStream and manual event.
        /// </summary>
        /// <param name="netStream"></param>
        /// <param name="manualEvent"></param>
        public void Init(NetworkStream netStream, ManualResetEvent manualEvent)
        {
            this.netStream = netStream;
            this.manualEvent = manualEvent;
        }

        /// <summary>
        /// Insert data to queue buffer.
        /// </summary>
        /// <param name="array"></param>
        /// <param name="offset"></param>
        /// <param name="count"></param>
        public void SendDataToQueue(byte[] array, int offset, int count)
        {
            // The mutex serialises the background writer and the reader, so the queue, the byte
            // total and dataEvent always change together.
            mut.WaitOne();

            Util.Out.__CopyToBuffer(array, 0, count, queueBuf);
            queueBuftotalAvailable += count;
            // The event is set after the total is raised and while the mutex is still held, so a
            // woken reader sees Available above zero.
            dataEvent.Set();

            mut.ReleaseMutex();
        }

        /// <summary>
        /// Read data from queue buffer. 
        /// </summary>
        /// <param name="array"></param>
        /// <param name="offset"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public Int32 GetDataFromQueue(byte[] array, int offset, int count)
        {
            mut.WaitOne();
            // queueBufLastIndex is passed by ref, so the position it holds carries over from one
            // call to the next.
            int bytesRead = Util.Out.__ReadFromQueue(array, offset, count, queueBuf, ref queueBufLastIndex);
            queueBuftotalAvailable -= bytesRead;
            // The event is reset only when every queued byte has been taken. For example, with 10
            // queued and 4 read, 6 remain and the event stays set, so the next wait returns at
            // once.
            if (0 == queueBuftotalAvailable)
                dataEvent.Reset();
            mut.ReleaseMutex();

            return bytesRead;
        }
    }
}
