using System;
using System.Runtime.InteropServices;

namespace BarcodePrinter_API.Comm
{

    /// <summary>
    /// This class contains all the declarations we need for traditional serial and
    /// all the CreateFile and Win32 I/O routines for USB serial access.
    /// </summary>
    internal sealed class Kernel32Declarations
    {
        /// <summary>
        /// Access rights are bit flags and may be ORed together; reads need GENERIC_READ on the
        /// handle.
        /// </summary>
        internal const uint GENERIC_READ = 0x80000000;
        internal const uint GENERIC_WRITE = 0x40000000;
        internal const uint FILE_SHARE_READ = 0x00000001;
        internal const uint FILE_SHARE_WRITE = 0x00000002;
        /// <summary>
        /// Creation dispositions are plain values from 1 to 5, not flags, so exactly one is passed.
        /// </summary>
        internal const uint CREATE_NEW = 1;
        internal const uint CREATE_ALWAYS = 2;
        internal const uint OPEN_EXISTING = 3;
        internal const uint OPEN_ALWAYS = 4;
        internal const uint TRUNCATE_EXISTING = 5;

        internal const uint FILE_ATTRIBUTE_NORMAL = 0x80;
        internal const uint FILE_FLAG_BACKUP_SEMANTICS = 0x02000000;
        internal const uint FILE_FLAG_NO_BUFFERING = 0x20000000;
        /// <summary>
        /// Handles opened with this flag must pass an OVERLAPPED with an event to every read and
        /// write, or completion cannot be detected.
        /// </summary>
        internal const uint FILE_FLAG_OVERLAPPED = 0x40000000; // not on CE

        /// <summary>
        /// Return codes of the wait calls; WAIT_OBJECT_0 plus an index identifies which handle in a
        /// multiple wait was signalled.
        /// </summary>
        internal const uint WAIT_TIMEOUT = 0x102;        
        internal const uint WAIT_OBJECT_0 = 0;
        internal const uint WAIT_ABANDONED = 0x00000080;
        internal const uint WAIT_FAILED = 0xFFFFFFFF;

        internal const uint ERROR_IO_DEVICE = 1117;
        /// <summary>
        /// Returned by GetLastError when an overlapped read or write has started but not finished;
        /// the caller then waits on the event rather than treating it as a failure.
        /// </summary>
        internal const uint ERROR_IO_PENDING = 997;


        /// <summary>
        /// Field order matches the native structure; nLength must be set to the struct size before
        /// it is passed.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal struct SECURITY_ATTRIBUTES
        {
            public uint nLength;
            public IntPtr lpSecurityDescriptor;
            public bool bInheritHandle;
        }

        /// <summary>
        /// Pack = 1 leaves no padding of its own, and the two IntPtr fields keep the size right on
        /// both 32 and 64 bit processes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct OVERLAPPED
        {
            public IntPtr Internal;
            public IntPtr InternalHigh;
            public uint Offset;
            public uint OffsetHigh;
            /// <summary>
            /// Event signalled when the overlapped operation completes; it must stay valid until
            /// the operation ends or is cancelled.
            /// </summary>
            public IntPtr hEvent;
        }


        /// <summary>
        /// CreateFile returns this, not zero, on failure, so results must be compared against it.
        /// </summary>
        internal static IntPtr INVALID_HANDLE_VALUE = new IntPtr(-1);


        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern IntPtr CreateFile(
            string FileName,                    // file name
            uint DesiredAccess,                 // access mode
            uint ShareMode,                     // share mode
            ref SECURITY_ATTRIBUTES SecurityAttributes, // SD
            uint CreationDisposition,           // how to create
            uint FlagsAndAttributes,            // file attributes
            IntPtr hTemplateFile                // handle to template file
            );


        /// <summary>
        /// Overload for passing IntPtr.Zero when no security attributes are needed.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern IntPtr CreateFile(
            string FileName,                    // file name
            uint DesiredAccess,                 // access mode
            uint ShareMode,                     // share mode
            IntPtr SecurityAttributes,          // SD
            uint CreationDisposition,           // how to create
            uint FlagsAndAttributes,            // file attributes
            IntPtr hTemplateFile                // handle to template file
            );


        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern bool CloseHandle(IntPtr hFile);


        [DllImportAttribute("kernel32.dll", SetLastError = true)]
        internal static extern Int32 CancelIo(IntPtr hFile);


        /// <summary>
        /// With an overlapped handle this may return false with ERROR_IO_PENDING; the struct and
        /// the buffer must stay pinned until completion.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern bool WriteFile(
            IntPtr hFile,                       // handle to file
            IntPtr lpBuffer,                    // data buffer
            uint nNumberOfBytesToWrite,         // number of bytes to write
            out uint lpNumberOfBytesWritten,    // number of bytes written
            ref OVERLAPPED lpOverlapped         // overlapped buffer
            );

        /// <summary>
        /// Overload for handles opened without FILE_FLAG_OVERLAPPED, passing IntPtr.Zero.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern bool WriteFile(
            IntPtr hFile,                       // handle to file
            IntPtr lpBuffer,                    // data buffer
            uint nNumberOfBytesToWrite,         // number of bytes to write
            out uint lpNumberOfBytesWritten,    // number of bytes written
            IntPtr lpOverlapped                 // overlapped buffer
            );

        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern bool FlushFileBuffers(IntPtr hFile);


        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern bool ReadFile(
            IntPtr hFile,						// handle to file (HAS TO HAVE GenericRead permission)
            IntPtr lpBuffer,					// data buffer
            uint nNumberOfBytesToRead,			// number of bytes to read
            out uint lpNumberOfBytesRead,		// number of bytes read
            ref OVERLAPPED lpOverlapped			// overlapped buffer
            );

        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern bool ReadFile(
            IntPtr hFile,						// handle to file (HAS TO HAVE GenericRead permission)
            IntPtr lpBuffer,					// data buffer
            uint nNumberOfBytesToRead,			// number of bytes to read
            out uint lpNumberOfBytesRead,		// number of bytes read
            IntPtr lpOverlapped					// overlapped buffer
            );

        /// <summary>
        /// SetLastError = true means Marshal.GetLastWin32Error is the reliable read; calling this
        /// directly may see a value overwritten by the runtime.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern uint GetLastError();


        /// <summary>
        /// CharSet.Auto picks the wide entry point on current Windows, so lpName is marshalled as
        /// Unicode.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        internal static extern IntPtr CreateEvent(
                                    ref SECURITY_ATTRIBUTES SecurityAttributes,
                                    bool bManualReset,
                                    bool bInitialState,
                                    string lpName);

        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        internal static extern IntPtr CreateEvent(
                                    IntPtr SecurityAttributes,
                                    bool bManualReset,
                                    bool bInitialState,
                                    string lpName);

        /// <summary>
        /// With bWait true this blocks until the operation finishes; false returns at once and
        /// reports incomplete work through the last error.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        internal static extern bool GetOverlappedResult(
                                    IntPtr hFile,
                                    ref OVERLAPPED lpOverlapped,
                                    out uint lpNumberOfBytesTransferred,
                                    bool bWait);

        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        internal static extern bool GetOverlappedResult(
                            IntPtr hFile,
                            IntPtr lpOverlapped,
                            out uint lpNumberOfBytesTransferred,
                            bool bWait);

        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern uint WaitForSingleObject(
            IntPtr hHandle,    // handle to object
            uint dwMilliseconds  // time-out interval
            );


        /// <summary>
        /// nCount must not exceed the array length; the native limit is 64 handles.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern uint WaitForMultipleObjects(
                        uint nCount,            // number of handles in array
                        IntPtr[] hHandle,      // object-handle array
                        bool bWaitAll,          // wait option
                        uint dwMilliseconds     // time-out interval
                    );

        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern bool SetEvent(IntPtr hEvent);

        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern bool ResetEvent(IntPtr hEvent);

        /// <summary>
        /// Releases only threads waiting at that moment; a waiter arriving later misses the pulse.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern bool PulseEvent(IntPtr hEvent);
    }
}
