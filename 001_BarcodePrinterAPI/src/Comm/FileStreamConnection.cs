using System;
using System.IO;
using System.Threading;
using System.Runtime.InteropServices;

namespace BarcodePrinter_API.Comm
{
    /// <summary>
    /// AutoDual exposes the class members directly to COM clients.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
	public class FileStreamConnection : IPrinterConnection , IDisposable
	{
		/// <summary>
		/// -1 is the value WaitOne treats as waiting without limit.
		/// </summary>
		public const int InfiniteTimeout = -1;

		private FileStream fileStream;
		private string	name;
		/// <summary>
		/// InfiniteTimeout (-1) means the write waits until it completes.
		/// </summary>
		private int		writeTimeout;							// Time out until a synchronized or asynchronized call is interrupted in msec.
		private int		readTimeout;

		private ManualResetEvent manualEvent;
		private AsyncCallback asyncCallback;
        private ASyncStateEx asyncState;

		bool isAsync = false;

		/// <summary>
		/// Gets or sets the write timeout.
		/// </summary>
		/// <value>The write timeout.</value>
		public int WriteTimeout
		{
			get { return writeTimeout; }
			set { writeTimeout = value; }
		}

		/// <summary>
		/// Gets or sets the read timeout.
		/// </summary>
		/// <value>The read timeout.</value>
		public int ReadTimeout
		{
			get { return readTimeout; }
			set { readTimeout = value; }
		}

		/// <summary>
		/// Gets a value indicating whether this instance can write.
		/// </summary>
		/// <value><c>true</c> if this instance can write; otherwise, <c>false</c>.</value>
		public bool CanWrite
		{
			get { return true; }
		}

		/// <summary>
		/// Gets a value indicating whether this instance can read.
		/// </summary>
		/// <value><c>true</c> if this instance can read; otherwise, <c>false</c>.</value>
		public bool CanRead
		{
			// The connection is write-only; Read and BytesAvailable always return 0.
			get { return false; }
		}

		/// <summary>
		/// Gets a value indicating whether this instance is connected.
		/// </summary>
		/// <value><c>true</c> if this instance is connected; otherwise, <c>false</c>.</value>
		public bool IsConnected
		{
			get { return ( null != fileStream ); }
		}

		/// <summary>
		/// Gets or sets whether asynchronized call is used.
		/// </summary>
		/// <value><c>true</c> if asynchronized; otherwise, <c>false</c>.</value>
		public bool IsAsync
		{
            get { return isAsync; }
			internal set { isAsync = value; }
		}

		/// <summary>
		/// Gets filename.
		/// </summary>
		/// <value>The file name.</value>
		public string Name
		{
			get { return name; }
		}

		/// <summary>
		/// Initializes constructors.
		/// </summary>
		/// <param name="path">The file name.</param>
		/// <param name="useAsync">if set to <c>true</c> uses asynchronized.</param>
        private void InitConstructors(string path, bool useAsync)
		{
			fileStream = null;
			name = path;
			IsAsync = useAsync;
			writeTimeout = FileStreamConnection.InfiniteTimeout;
			readTimeout = FileStreamConnection.InfiniteTimeout;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="FileStreamConnection"/> class.
		/// </summary>
        public FileStreamConnection()
		{
			InitConstructors( "", true );
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="FileStreamConnection"/> class.
		/// </summary>
		/// <param name="path">The file name.</param>
        public FileStreamConnection(string path)
		{
			InitConstructors( path, true );
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="FileStreamConnection"/> class.
		/// </summary>
		/// <param name="path">The file name.</param>
		/// <param name="useAsync">if set to <c>true</c> uses asynchronized.</param>
        public FileStreamConnection(string path, bool useAsync)
		{
			InitConstructors( path, useAsync );
		}

        /// <summary>
        /// Releases unmanaged resources and performs other cleanup operations before the
        /// <see cref="FileStreamConnection"/> is reclaimed by garbage collection.
        /// </summary>
        ~FileStreamConnection()
        {
            // The finalizer closes the stream if Dispose was never called.
            Dispose();
        }

        /// <summary>
        /// Releases all resources used by this <see cref="BarcodePrinter_API.Comm.FileStreamConnection"/>.
        /// </summary>
        /// <remarks>Call <see cref="Dispose"/> when you are finished using the <see cref="BarcodePrinter_API.Comm.FileStreamConnection"/>.
        ///          The <see cref="Dispose"/> method leaves the <see cref="BarcodePrinter_API.Comm.FileStreamConnection"/> in an
        ///          unusable state. After calling <see cref="Dispose"/>, you must
        ///          release all references to the <see cref="BarcodePrinter_API.Comm.FileStreamConnection"/> so
        ///          the garbage collector can reclaim the memory that the
        ///          <see cref="BarcodePrinter_API.Comm.FileStreamConnection"/> was occupying.</remarks>
        public void Dispose()
		{
            Close();
		}

		/// <summary>
		/// Backs-up asynchronized procedure.
		/// </summary>
		/// <param name="asyncResult">The inter-thread data.</param>
		private void EndWriteCallback( IAsyncResult asyncResult )
		{
			var state = asyncResult.AsyncState as ASyncStateEx;
			try
			{
				var stream = state.Stream as FileStream;
				// After Close the stream reports CanWrite false. EndWrite is then skipped, but the
				// state is still marked inactive and signalled so Close's wait loop ends.
				if( stream.CanWrite )
				{
					stream.EndWrite( asyncResult );		// Get a Write's return value.
					stream.Flush();
				}
			}
			catch( Exception e )
			{
				state.ExceptionInfo = e;
			}
			finally
			{
				// Marked inactive before the event is set, so a thread released by the signal
				// already sees the write finished.
				state.InactiveEx();
				state.ManualEvent.Set();					// Set WriteThread signal.
			}
		}

        /// <summary>
        /// Init connection.
        /// </summary> 
        /// <param name="path">The string path.</param>
		public void Init( string path )
		{
			Close();
			name = path;
		}

        /// <summary>
        /// Init connection.
        /// </summary> 
        /// <param name="path">The string path.</param>
        /// <param name="useAsync">Use asynchronous write.</param>
		public void Init( string path, bool useAsync )
		{
			Close();
			name = path;
			IsAsync = useAsync;
		}

        /// <summary>
        /// Returns a string that represents the current.
        /// </summary> 
        /// <returns>A string that represents the current.</returns>
		public override string ToString()
		{
			return "File:" + name;
		}

        /// <summary>
        /// Create and open a connection to the barcode printer.
        /// </summary> 
		public void Open()
		{
			var isSucceeded = false;
			Close();

			try
			{
                // FileMode.Create truncates an existing file, and FileShare.None locks it. The
                // last argument opens the handle for overlapped I/O, which BeginWrite needs to be
                // truly asynchronous.
                fileStream = new FileStream( name, FileMode.Create, FileAccess.Write, FileShare.None, 2048, IsAsync );

                if ( IsAsync )
				{
					manualEvent = new ManualResetEvent( false );
					asyncCallback = new AsyncCallback( EndWriteCallback );
					asyncState = new ASyncStateEx( 0 );
					asyncState.Init( fileStream, manualEvent );
				}

				isSucceeded = true;
			}
			catch( IOException )
			{
				throw new BarcodePrinterConnectionException();
			}
			catch
			{
				throw new BarcodePrinterGeneralException();
			}
			finally
			{
				// The catch blocks throw, but finally still runs, so a half-opened stream is
				// released.
				if( !isSucceeded )
				{
					Close();
				}
			}
		}

		/// <summary>
		/// Close and disconnect connection to the file.
		/// </summary>
		public void Close()
		{
			try
			{
				if( null != fileStream )
				{
					// Closing the stream first makes a pending write finish. The loop then polls
					// every 10 ms until the callback marks the state inactive. The event and state
					// are released only afterwards, since the callback still calls Set on them.
					fileStream.Close();
					if( null != asyncState )
					{
                        while( !asyncState.IsInactiveEx() )                     // Wait if async. write still active.
                        {
                            Thread.Sleep( 10 );
                        }
                    }
                    fileStream.Dispose();                                       // Dispose all resources of fileStream and free this object
                    fileStream = null;                                          
				}

				if( null != manualEvent )
				{
					manualEvent.Close();
					manualEvent =  null;
				}

				if( null != asyncState )
				{
					asyncState.Dispose();
					asyncState = null;
					asyncCallback = null;
				}
			}
			catch( IOException )
			{
				throw new BarcodePrinterConnectionException();
			}
			catch
			{
				throw new BarcodePrinterGeneralException();
			}
			finally
			{
				// Guarantees fileStream is null after Close, even when an exception was thrown
				// above.
				try
                {
                    if (null != fileStream)
				    {
                        fileStream.Close();
                        fileStream = null;
                    }
				}
				catch
				{
					fileStream = null;
				}
            }
		}

		/// <summary>
		/// Writes the specified array.
		/// </summary>
		/// <param name="array">The array.</param>
		public void Write( byte[] array )
		{
			Write( array, 0, array.Length );
		}

		/// <summary>
		/// Writes the specified array.
		/// </summary>
		/// <param name="array">The array.</param>
		/// <param name="offset">The offset.</param>
		/// <param name="count">The count.</param>
		public void Write( byte[] array, int offset, int count )
		{
			if( !IsConnected )
			{
				throw new BarcodePrinterConnectionException();
			}

			try
			{
				if( IsAsync )
				{
					// Only one write may be outstanding. A write that timed out earlier and has
					// not finished makes every later write report a timeout.
					if( !asyncState.IsInactiveEx() )
					{
						throw new BarcodePrinterWriteTimeoutException();
					}

					// Reset before BeginWrite so a signal left from an earlier write cannot end
					// this wait early.
					asyncState.ManualEvent.Reset();
					asyncState.ActiveEx();

					try
					{
						fileStream.BeginWrite( array, offset, count, asyncCallback, asyncState );
					}
					catch
					{
						asyncState.InactiveEx();
						throw;
					}
                    var isSucceeded = manualEvent.WaitOne( WriteTimeout, true );      // Wait here while the data is written in EndWriteCallback.

					// A failure reported by the callback takes precedence over the timeout result.
					if( null != asyncState.ExceptionInfo )
					{
						throw new BarcodePrinterConnectionException();
					}

					// On timeout the write stays active in the background, and its completion is
					// picked up by the callback.
					if( !isSucceeded )
					{
						throw new BarcodePrinterWriteTimeoutException();
					}
				}
				else
				{
					// The synchronous path flushes each write so the data reaches the file before
					// returning.
					fileStream.Write( array, offset, count );
					fileStream.Flush();
				}
			}
			catch( BarcodePrinterConnectionException )
			{
				// The library's own exceptions are rethrown as-is so the generic catch does not
				// rewrap them.
				throw;
			}
			catch( BarcodePrinterWriteTimeoutException )
			{
				throw;
			}
			catch( IOException )
			{
				throw new BarcodePrinterConnectionException();
			}
			catch( ArgumentOutOfRangeException )
			{
				// For example a negative offset or count.
				throw new BarcodePrinterIllegalArgumentException();
			}
			catch
			{
				throw new BarcodePrinterGeneralException();
			}
		}

		/// <summary>
		/// Reads the specified array.
		/// </summary>
		/// <param name="array">The array.</param>
		/// <param name="offset">The offset.</param>
		/// <param name="count">The count.</param>
		/// <returns></returns>
		public int Read( byte[] array, int offset, int count )
		{
			return 0;
		}

		/// <summary>
		/// Gets the number of bytes available.
		/// </summary>
		/// <returns></returns>
		public int BytesAvailable()
		{
			return 0;
		}

		/// <summary>
		/// Wait for data.
		/// </summary>
		/// <param name="maxTimeout">The maximum timeout.</param>
		public void WaitForData( int maxTimeout )
		{
            // BytesAvailable always returns 0, so this only sleeps out the timeout. Zero or
            // negatives other than -1 return at once. -1 never returns.
            while( FileStreamConnection.InfiniteTimeout == maxTimeout || 0 < maxTimeout )
            {
                if( 0 != BytesAvailable() )
                    return;

                if( FileStreamConnection.InfiniteTimeout == maxTimeout )
                {
                    Thread.Sleep( 10 );
                }
                else
				{
                    const int interval = 10;
                    // Sleeps in steps of at most 10 ms so the total matches maxTimeout. For 25 it
                    // sleeps 10, 10, then 5.
                    var sleepTime = Math.Min( interval, maxTimeout );
                    Thread.Sleep( sleepTime );
                    maxTimeout -= sleepTime;
                }
			}
		}
	}
}
