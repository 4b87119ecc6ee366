using System;
using System.Collections;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Runtime.ExceptionServices;

namespace BarcodePrinter_API.Comm
{
    /// <summary>
    /// ASync status class.
    /// </summary>
    class ASyncStateEx
    {
        /// <summary>
        /// _active takes the values 0 Inactive, 1 Active and 2 Leave. No method in this class sets
        /// Leave.
        /// </summary>
        private const int Active = 1;
        private const int Inactive = 0;
        private const int Leave = 2;
        private int _active;

        /// <summary>
        /// The stream is held as object, so Init accepts any stream type without checking it. Users
        /// of Stream must cast it to the concrete type.
        /// </summary>
        private object stream;
        /// <summary>
        /// The buffer for the ASyncCallback function.
        /// </summary>
        private byte[] buffer;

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
        /// Input buffer queue.
        /// </summary>
        private Queue queueList;

        /// <summary>
        /// GetData index.
        /// </summary>
        private int queueBufLastIndex;

        /// <summary>
        /// Total queue space size.
        /// </summary>
        private int queueBuftotalAvailable;

        public object Stream { get { return stream; } }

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
            // Setting an error also wakes any thread waiting on DataEvent, so it can read the
            // error.
            set { ex = value; dataEvent.Set();} 
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="bufferSize"></param>
        public ASyncStateEx(int bufferSize)
        {
            buffer = new byte[bufferSize];
            stream = null;
            manualEvent = null;
            dataEvent = new ManualResetEvent(false);
            queueList = new Queue();
            queueBufLastIndex = 0;
            queueBuftotalAvailable = 0;
        }

        /// <summary>
        /// Destructor.
        /// </summary>
        ~ASyncStateEx()
        {
            // The finalizer only clears the queue, since this class owns no mutex.
            Dispose();
        }

        /// <summary>
        /// public dispose function.
        /// </summary>
        public void Dispose()
        {
            queueList.Clear();
        }

        public void ActiveEx()
        {
            // This moves the state from Inactive to Active only. From Leave the state is left
            // unchanged.
            Interlocked.CompareExchange(ref _active, Active, Inactive);
        }

        public void InactiveEx()
        {
            // This moves the state from Active to Inactive only. Leave is left as it is.
            Interlocked.CompareExchange(ref _active, Inactive, Active);
        }

        public bool IsInactiveEx()
        {
            // The current value is read through Interlocked without changing it. Both
            // Active and Leave count as not inactive.
            int old = Interlocked.CompareExchange(ref _active, Inactive, Inactive);
            return old == Inactive;
        }

        /// <summary>
        /// Init with a stream and manual event.
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="manualEvent"></param>
        public void Init(object stream, ManualResetEvent manualEvent)
        {
            this.stream = stream;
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
            // The lock is taken on the queue's SyncRoot instead of a mutex. The reader and the
            // writer must lock this same object.
            lock (queueList.SyncRoot)
            {
                Util.Out.__CopyToBuffer(array, 0, count, queueList);
                queueBuftotalAvailable += count;
                dataEvent.Set();
            }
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
            int bytesRead;
            lock (queueList.SyncRoot)
            {
                bytesRead = Util.Out.__ReadFromQueue(array, offset, count, queueList, ref queueBufLastIndex);
                queueBuftotalAvailable -= bytesRead;
                // The event is reset only once the total reaches zero. While bytes remain it stays
                // set, so waiters return at once.
                if (0 == queueBuftotalAvailable)
                    dataEvent.Reset();
            }

            return bytesRead;
        }

    }
}
