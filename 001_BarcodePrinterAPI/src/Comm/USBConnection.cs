/*
 * Opens a device by its interface path and exchanges bytes with it, either through a background
 * reader thread that fills a queue or, without useAsync, by reading the device directly inside
 * each Read call. GetDevicePaths asks SetupAPI for the present interfaces of each listed class and
 * collects path, port address and name in three lists kept at the same index. Open must come
 * before Write and Read, and it calls Close first, so reopening releases what an earlier Open
 * created. Close sets isStopping, which the reader loop checks and also passes to
 * DeviceHandle.Read as a callback, and joins the thread before disposing the handle, the event and
 * the queue. Failures reach callers as the library's BarcodePrinter exceptions.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace BarcodePrinter_API.Comm
{
    /// <summary>
    /// USB connection to a printer through its device interface path (from GetDevicePaths). With
    /// useAsync a background thread keeps reading from the device into an ASyncStateEx queue,
    /// which Read, BytesAvailable and WaitForData drain; without it (the SAM-BA monitor of an
    /// Atmel boot loader, which answers only when asked) Read reads from the device itself.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class USBConnection : IPrinterConnection, IDisposable
    {
        /// <summary>
        /// Passed to WaitOne and DeviceHandle.Read; for WaitOne -1 means waiting without limit.
        /// </summary>
        public const int InfiniteTimeout = -1;

        /// <summary>
        /// Passed to ASyncStateEx; the reader thread asks for at most state.Buffer.Length bytes per
        /// device read.
        /// </summary>
        private const int ReceiveBufferSize = 4096;

        /// <summary>
        /// The device interface classes listed: USB printers (the USB printing class driver) and
        /// USB devices, under which the printers with their own driver and the SAM-BA monitor
        /// appear.
        /// </summary>
        private static readonly Guid[] DeviceInterfaceGuids = new Guid[]
        {
            new Guid("28d78fad-5a12-11d1-ae5b-0000f803a8c2"),   // GUID_DEVINTERFACE_USBPRINT
            new Guid("a5dcbf10-6530-11d2-901f-00c04fb951ed")    // GUID_DEVINTERFACE_USB_DEVICE
        };

        private string devicePath;
        private bool isAsync;
        private int writeTimeout;
        private int readTimeout;

        /// <summary>
        /// Null means closed; IsConnected tests only this field.
        /// </summary>
        private DeviceHandle device;
        /// <summary>
        /// Created only with useAsync, so Close must allow it to be null.
        /// </summary>
        private Thread readThread;
        /// <summary>
        /// Volatile so that the reader thread sees the true that Close writes from another thread.
        /// </summary>
        private volatile bool isStopping;
        private ASyncStateEx asyncState;
        /// <summary>
        /// The reader thread sets it in its finally block when it ends, whether by Close or by a
        /// failure.
        /// </summary>
        private ManualResetEvent manualEvent;

        public int WriteTimeout
        {
            get { return writeTimeout; }
            // Only stored; each Write passes the current value to device.Send, so a change applies
            // from the next Write, even while open.
            set { writeTimeout = value; }
        }

        public int ReadTimeout
        {
            get { return readTimeout; }
            // Read fetches it on every call, so a change applies to the next Read.
            set { readTimeout = value; }
        }

        public bool CanWrite { get { return true; } }

        public bool CanRead { get { return true; } }

        /// <summary>
        /// A reader thread that failed does not clear device; Read reports that case through
        /// ExceptionInfo instead.
        /// </summary>
        public bool IsConnected { get { return null != device; } }

        public bool IsAsync { get { return isAsync; } }

        public string DevicePath { get { return devicePath; } }

        /// <summary>
        /// Nothing is opened here; only an empty or null path is rejected, and both timeouts start
        /// as InfiniteTimeout.
        /// </summary>
        public USBConnection(string devicePath, bool useAsync)
        {
            if (string.IsNullOrEmpty(devicePath))
            {
                throw new BarcodePrinterIllegalArgumentException();
            }
            this.devicePath = devicePath;
            this.isAsync = useAsync;
            writeTimeout = InfiniteTimeout;
            readTimeout = InfiniteTimeout;
        }

        ~USBConnection()
        {
            // An exception escaping a finalizer would end the process, so any failure of Close is
            // swallowed here.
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

        public override string ToString()
        {
            return "USB:" + devicePath;
        }

        /// <summary>
        /// Returns the paths of the USB devices present; addresses receives each device's USB port
        /// address and modelNames its name (friendly name, else description), at the same index.
        /// </summary>
        public static string[] GetDevicePaths(ref string[] addresses, ref string[] modelNames)
        {
            // The three lists grow together, so index i names the same device in all of them.
            var paths = new List<string>();
            var addressList = new List<string>();
            var nameList = new List<string>();
            try
            {
                // A device listed under both interface classes with the same path is added once,
                // because AddDevices skips paths already collected.
                foreach (Guid interfaceGuid in DeviceInterfaceGuids)
                {
                    AddDevices(interfaceGuid, paths, addressList, nameList);
                }
            }
            catch (BarcodePrinterGeneralException)
            {
                // The library's own exception passes unchanged; any other failure is wrapped.
                throw;
            }
            catch
            {
                throw new BarcodePrinterGeneralException();
            }
            // The ref arrays are replaced only after every class was enumerated; after an
            // exception the caller's arrays are left as they were.
            addresses = addressList.ToArray();
            modelNames = nameList.ToArray();
            return paths.ToArray();
        }

        private static void AddDevices(Guid interfaceGuid, List<string> paths, List<string> addresses, List<string> names)
        {
            // DIGCF_PRESENT limits the set to devices attached now; DIGCF_DEVICEINTERFACE makes
            // interfaceGuid an interface class rather than a setup class.
            IntPtr deviceInfoSet = SetupApiDeclarations.SetupDiGetClassDevs(ref interfaceGuid, IntPtr.Zero, IntPtr.Zero,
                SetupApiDeclarations.DIGCF_PRESENT | SetupApiDeclarations.DIGCF_DEVICEINTERFACE);
            if (SetupApiDeclarations.INVALID_HANDLE_VALUE == deviceInfoSet)
            {
                throw new BarcodePrinterGeneralException();
            }
            try
            {
                var interfaceData = new SetupApiDeclarations.SP_DEVICE_INTERFACE_DATA();
                // SetupAPI checks cbSize against the structure size, so it must be set before the
                // first call.
                interfaceData.cbSize = (uint)Marshal.SizeOf(interfaceData);
                // Indexes run from 0 until the enumeration returns false, which ends the list.
                for (uint index = 0; SetupApiDeclarations.SetupDiEnumDeviceInterfaces(deviceInfoSet, IntPtr.Zero, ref interfaceGuid, index, ref interfaceData); index++)
                {
                    var infoData = new SetupApiDeclarations.SP_DEVINFO_DATA();
                    infoData.cbSize = (uint)Marshal.SizeOf(infoData);
                    string path = GetInterfacePath(deviceInfoSet, ref interfaceData, ref infoData);
                    // A null path means the detail could not be read; such an interface is left
                    // out entirely so the three lists stay aligned.
                    if (null == path || paths.Contains(path))
                    {
                        continue;
                    }
                    byte[] address = GetProperty(deviceInfoSet, ref infoData, SetupApiDeclarations.SPDRP_ADDRESS);
                    // If the device has no friendly name, its description is used.
                    byte[] name = GetProperty(deviceInfoSet, ref infoData, SetupApiDeclarations.SPDRP_FRIENDLYNAME)
                        ?? GetProperty(deviceInfoSet, ref infoData, SetupApiDeclarations.SPDRP_DEVICEDESC);

                    paths.Add(path);
                    // The address property is a 32-bit number read from the first four bytes in
                    // the machine's byte order; e.g. bytes 03 00 00 00 give "3". A missing value
                    // gives "" so indexes stay aligned.
                    addresses.Add((null != address && 4 <= address.Length) ? BitConverter.ToUInt32(address, 0).ToString() : "");
                    // String properties come as UTF-16 with a terminating null, which is trimmed
                    // off.
                    names.Add((null != name) ? Encoding.Unicode.GetString(name).TrimEnd('\0') : "");
                }
            }
            finally
            {
                // The device information set is freed even when enumeration throws.
                SetupApiDeclarations.SetupDiDestroyDeviceInfoList(deviceInfoSet);
            }
        }

        internal static string GetInterfacePath(IntPtr deviceInfoSet, ref SetupApiDeclarations.SP_DEVICE_INTERFACE_DATA interfaceData, ref SetupApiDeclarations.SP_DEVINFO_DATA infoData)
        {
            uint size;
            // This first call passes no buffer and serves only to learn the required size.
            SetupApiDeclarations.SetupDiGetDeviceInterfaceDetail(deviceInfoSet, ref interfaceData, IntPtr.Zero, 0, out size, ref infoData);
            // A size that does not reach past the path offset leaves no room for path text.
            if (size <= SetupApiDeclarations.DetailDataPathOffset)
            {
                return null;
            }
            IntPtr detail = Marshal.AllocHGlobal((int)size);
            try
            {
                // The detail structure's size field must hold the fixed structure size, not the
                // allocated size.
                Marshal.WriteInt32(detail, SetupApiDeclarations.DetailDataSize);
                if (!SetupApiDeclarations.SetupDiGetDeviceInterfaceDetail(deviceInfoSet, ref interfaceData, detail, size, out size, ref infoData))
                {
                    return null;
                }
                // The path is UTF-16 text starting at DetailDataPathOffset and ending at its null
                // character.
                return Marshal.PtrToStringUni(new IntPtr(detail.ToInt64() + SetupApiDeclarations.DetailDataPathOffset));
            }
            finally
            {
                Marshal.FreeHGlobal(detail);
            }
        }

        /// <summary>
        /// The raw property value, or null when the device does not have it.
        /// </summary>
        internal static byte[] GetProperty(IntPtr deviceInfoSet, ref SetupApiDeclarations.SP_DEVINFO_DATA infoData, uint property)
        {
            uint type, size;
            // A first call without a buffer reports the needed size in size.
            SetupApiDeclarations.SetupDiGetDeviceRegistryProperty(deviceInfoSet, ref infoData, property, out type, null, 0, out size);
            // Zero means the device has no such property or the size query failed.
            if (0 == size)
            {
                return null;
            }
            var buffer = new byte[size];
            if (!SetupApiDeclarations.SetupDiGetDeviceRegistryProperty(deviceInfoSet, ref infoData, property, out type, buffer, size, out size))
            {
                return null;
            }
            return buffer;
        }

        public void Open()
        {
            bool isSucceeded = false;
            Close();
            try
            {
                // A BarcodePrinterConnectionException from opening the device passes out
                // unchanged; other failures become BarcodePrinterGeneralException.
                device = new DeviceHandle(devicePath);
                if (isAsync)
                {
                    manualEvent = new ManualResetEvent(false);
                    asyncState = new ASyncStateEx(ReceiveBufferSize);
                    asyncState.Init(device, manualEvent);
                    // Close left isStopping true, so it must be cleared before the thread starts
                    // or the loop would end at once.
                    isStopping = false;
                    readThread = new Thread(ReadThread);
                    // A background thread does not keep the process alive if Close is never
                    // called.
                    readThread.IsBackground = true;
                    readThread.Start(asyncState);
                }
                isSucceeded = true;
            }
            catch (BarcodePrinterConnectionException)
            {
                throw;
            }
            catch
            {
                throw new BarcodePrinterGeneralException();
            }
            finally
            {
                // After a failure Close releases whatever was already created, such as an opened
                // handle.
                if (!isSucceeded)
                {
                    Close();
                }
            }
        }

        /// <summary>
        /// Moves what the device sends into the queue until Close. A failure is kept in
        /// ExceptionInfo, which wakes waiting readers, and ends the thread.
        /// </summary>
        private void ReadThread(object stateObject)
        {
            var state = (ASyncStateEx)stateObject;
            // The handle is taken from the state object, which Init received from Open.
            var handle = (DeviceHandle)state.Stream;
            try
            {
                while (!isStopping)
                {
                    // Read waits without a time limit, but the callback lets it see isStopping.
                    int count = handle.Read(state.Buffer, 0, state.Buffer.Length, InfiniteTimeout, () => isStopping);
                    // A read of zero bytes queues nothing and the loop tries again.
                    if (0 < count)
                    {
                        state.SendDataToQueue(state.Buffer, 0, count);
                    }
                }
            }
            catch (Exception e)
            {
                state.ExceptionInfo = e;
            }
            finally
            {
                state.ManualEvent.Set();
            }
        }

        public void Close()
        {
            try
            {
                // Set before Join so that the reader loop ends after its current read.
                isStopping = true;
                if (null != readThread)
                {
                    // Join has no timeout; it returns only when the reader thread has finished.
                    readThread.Join();
                    readThread = null;
                }
                if (null != device)
                {
                    // The handle is disposed only after the join, so the reader thread no longer
                    // uses it.
                    device.Dispose();
                    device = null;
                }
                if (null != manualEvent)
                {
                    manualEvent.Close();
                    manualEvent = null;
                }
                if (null != asyncState)
                {
                    asyncState.Dispose();
                    asyncState = null;
                }
            }
            catch
            {
                throw new BarcodePrinterGeneralException();
            }
            finally
            {
                // Cleared even when cleanup threw, so IsConnected reports closed afterwards.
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
                throw new BarcodePrinterConnectionException();
            }
            // Exceptions from Send are not translated here, and writeTimeout is passed as stored,
            // including -1.
            device.Send(array, offset, count, writeTimeout);
        }

        /// <summary>
        /// Waits up to ReadTimeout for data and returns up to count bytes of it.
        /// </summary>
        public int Read(byte[] array, int offset, int count)
        {
            if (!IsConnected)
            {
                throw new BarcodePrinterConnectionException();
            }
            // Any negative value becomes -1; e.g. a ReadTimeout of -5 waits without limit.
            int timeout = (readTimeout < 0) ? InfiniteTimeout : readTimeout;
            int bytesRead;
            try
            {
                if (isAsync)
                {
                    asyncState.DataEvent.WaitOne(timeout);
                    // -1 marks that the wait ended without queued data.
                    bytesRead = (0 < asyncState.Available) ? asyncState.GetDataFromQueue(array, offset, count) : -1;
                }
                else
                {
                    // Without useAsync the device is read directly with the same timeout and no
                    // cancel callback.
                    bytesRead = device.Read(array, offset, count, timeout, null);
                }
            }
            catch (BarcodePrinterConnectionException)
            {
                throw;
            }
            catch (ArgumentException)
            {
                throw new BarcodePrinterIllegalArgumentException();
            }
            catch
            {
                throw new BarcodePrinterGeneralException();
            }
            // A count of zero or more is returned as is.
            if (0 <= bytesRead)
            {
                return bytesRead;
            }
            // An empty queue after a reader failure means a lost connection; otherwise, and in
            // every synchronous case with a negative result, it counts as a timeout.
            if (isAsync && null != asyncState.ExceptionInfo)
            {
                throw new BarcodePrinterConnectionException();
            }
            throw new BarcodePrinterReadTimeoutException();
        }

        /// <summary>
        /// Bytes received and not yet read; always 0 without useAsync.
        /// </summary>
        public int BytesAvailable()
        {
            // Without useAsync there is no queue, so this reports 0.
            return (IsConnected && isAsync) ? asyncState.Available : 0;
        }

        public void WaitForData(int maxTimeout)
        {
            // Without useAsync, and for 0 or negative values other than -1, this returns at once.
            if (IsConnected && isAsync && (InfiniteTimeout == maxTimeout || 0 < maxTimeout))
            {
                asyncState.DataEvent.WaitOne(maxTimeout);
            }
        }
    }
}
