using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using BarcodePrinter_API.Comm;

namespace Printer_Utility
{
    /// <summary>
    /// One device interface that FindDevicesFromGuid found: what the USB monitor shows of it.
    /// </summary>
    public class DeviceDetails
    {
        public string Manufacturer;
        public string DeviceService;
        public string DeviceDescription;
        public string ModelName;
        public string HardwareID;
        public uint VID;
        public uint PID;
    }

    /// <summary>
    /// Device arrival and removal notices (WM_DEVICECHANGE) and the SetupAPI enumeration of the
    /// device interfaces of a class (through USBConnection's helpers), for FormMain's WndProc and
    /// USB monitor.
    /// </summary>
    public static class DeviceManagement
    {
        /// <summary>
        /// Asks Windows to send WM_DEVICECHANGE to the window for devices with this interface
        /// class. The handle to pass to UnregisterDeviceNotifications comes back in
        /// deviceNotificationHandle.
        /// </summary>
        public static bool RegisterForDeviceNotifications(IntPtr formHandle, Guid classGuid, ref IntPtr deviceNotificationHandle)
        {
            DeviceManagementDeclarations.DEV_BROADCAST_DEVICEINTERFACE filter = new DeviceManagementDeclarations.DEV_BROADCAST_DEVICEINTERFACE();
            int size = Marshal.SizeOf(filter);
            filter.dbcc_size = size;
            filter.dbcc_devicetype = DeviceManagementDeclarations.DBT_DEVTYP_DEVICEINTERFACE;
            filter.dbcc_reserved = 0;
            filter.dbcc_classguid = classGuid;

            IntPtr buffer = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.StructureToPtr(filter, buffer, false);
                deviceNotificationHandle = DeviceManagementDeclarations.RegisterDeviceNotification(formHandle, buffer, DeviceManagementDeclarations.DEVICE_NOTIFY_WINDOW_HANDLE);
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
            return IntPtr.Zero != deviceNotificationHandle;
        }

        public static void UnregisterDeviceNotifications(IntPtr deviceNotificationHandle)
        {
            if (IntPtr.Zero != deviceNotificationHandle)
            {
                DeviceManagementDeclarations.UnregisterDeviceNotification(deviceNotificationHandle);
            }
        }

        /// <summary>
        /// The device path named by a WM_DEVICECHANGE arrival or removal message, or null when the
        /// message is not about a device interface.
        /// </summary>
        public static string GetMessageDeviceName(Message m)
        {
            if (IntPtr.Zero == m.LParam)
                return null;
            DeviceManagementDeclarations.DEV_BROADCAST_HDR header = (DeviceManagementDeclarations.DEV_BROADCAST_HDR)Marshal.PtrToStructure(m.LParam, typeof(DeviceManagementDeclarations.DEV_BROADCAST_HDR));
            if (DeviceManagementDeclarations.DBT_DEVTYP_DEVICEINTERFACE != header.dbch_devicetype)
                return null;
            // The name follows the fixed part of DEV_BROADCAST_DEVICEINTERFACE and fills the rest
            // of dbch_size, ending with a null character.
            int nameOffset = (int)Marshal.OffsetOf(typeof(DeviceManagementDeclarations.DEV_BROADCAST_DEVICEINTERFACE), "dbcc_name");
            int nameLength = (header.dbch_size - nameOffset) / 2;
            if (nameLength <= 0)
                return null;
            string name = Marshal.PtrToStringUni(IntPtr.Add(m.LParam, nameOffset), nameLength);
            int end = name.IndexOf('\0');
            return (end < 0) ? name : name.Substring(0, end);
        }

        /// <summary>
        /// True when the message names the device at devicePathName (compared without case, as
        /// Windows device paths are).
        /// </summary>
        public static bool GetMessageDeviceNameMatch(Message m, string devicePathName)
        {
            string name = GetMessageDeviceName(m);
            return (null != name) && (0 == string.Compare(name, devicePathName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The present devices with an interface of this class. With a device path, only the
        /// device at that path; with null or an empty path, all of them.
        /// </summary>
        public static DeviceDetails[] FindDevicesFromGuid(Guid classGuid, string devicePathName)
        {
            List<DeviceDetails> list = new List<DeviceDetails>();
            IntPtr deviceInfoSet = SetupApiDeclarations.SetupDiGetClassDevs(ref classGuid, IntPtr.Zero, IntPtr.Zero,
                SetupApiDeclarations.DIGCF_PRESENT | SetupApiDeclarations.DIGCF_DEVICEINTERFACE);
            if (SetupApiDeclarations.INVALID_HANDLE_VALUE == deviceInfoSet)
                return list.ToArray();

            try
            {
                SetupApiDeclarations.SP_DEVICE_INTERFACE_DATA interfaceData = new SetupApiDeclarations.SP_DEVICE_INTERFACE_DATA();
                interfaceData.cbSize = (uint)Marshal.SizeOf(interfaceData);
                for (uint index = 0; SetupApiDeclarations.SetupDiEnumDeviceInterfaces(deviceInfoSet, IntPtr.Zero, ref classGuid, index, ref interfaceData); index++)
                {
                    SetupApiDeclarations.SP_DEVINFO_DATA infoData = new SetupApiDeclarations.SP_DEVINFO_DATA();
                    infoData.cbSize = (uint)Marshal.SizeOf(infoData);
                    string path = USBConnection.GetInterfacePath(deviceInfoSet, ref interfaceData, ref infoData);
                    if (null == path)
                        continue;
                    if (!string.IsNullOrEmpty(devicePathName) && 0 != string.Compare(path, devicePathName, StringComparison.OrdinalIgnoreCase))
                        continue;

                    DeviceDetails details = new DeviceDetails();
                    details.Manufacturer = GetProperty(deviceInfoSet, ref infoData, SetupApiDeclarations.SPDRP_MFG);
                    details.DeviceService = GetProperty(deviceInfoSet, ref infoData, SetupApiDeclarations.SPDRP_SERVICE);
                    details.DeviceDescription = GetProperty(deviceInfoSet, ref infoData, SetupApiDeclarations.SPDRP_DEVICEDESC);
                    details.ModelName = GetProperty(deviceInfoSet, ref infoData, SetupApiDeclarations.SPDRP_FRIENDLYNAME);
                    details.HardwareID = GetProperty(deviceInfoSet, ref infoData, SetupApiDeclarations.SPDRP_HARDWAREID);
                    // A USB hardware ID reads like "USB\VID_1234&PID_5678&REV_0100".
                    details.VID = GetHexAfter(details.HardwareID, "VID_");
                    details.PID = GetHexAfter(details.HardwareID, "PID_");
                    list.Add(details);
                }
            }
            finally
            {
                SetupApiDeclarations.SetupDiDestroyDeviceInfoList(deviceInfoSet);
            }
            return list.ToArray();
        }

        /// <summary>
        /// A string property of the device; for a list (REG_MULTI_SZ) its first entry. Empty when
        /// the device has no such property.
        /// </summary>
        private static string GetProperty(IntPtr deviceInfoSet, ref SetupApiDeclarations.SP_DEVINFO_DATA infoData, uint property)
        {
            byte[] buffer = USBConnection.GetProperty(deviceInfoSet, ref infoData, property);
            if (null == buffer)
                return "";
            string value = Encoding.Unicode.GetString(buffer);
            int end = value.IndexOf('\0');
            return (end < 0) ? value : value.Substring(0, end);
        }

        private static uint GetHexAfter(string text, string key)
        {
            int start = text.IndexOf(key, StringComparison.OrdinalIgnoreCase);
            if (start < 0 || start + key.Length + 4 > text.Length)
                return 0;
            uint value;
            return uint.TryParse(text.Substring(start + key.Length, 4), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value) ? value : 0;
        }
    }

    /// <summary>
    /// The user32 device-notification declarations that DeviceManagement calls; the SetupAPI ones
    /// are BarcodePrinter_API's SetupApiDeclarations.
    /// </summary>
    internal sealed class DeviceManagementDeclarations
    {
        internal const int DBT_DEVTYP_DEVICEINTERFACE = 5;
        internal const int DEVICE_NOTIFY_WINDOW_HANDLE = 0;

        /// <summary>
        /// The common start of every WM_DEVICECHANGE broadcast structure.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal struct DEV_BROADCAST_HDR
        {
            public int dbch_size;
            public int dbch_devicetype;
            public int dbch_reserved;
        }

        /// <summary>
        /// The name is variable length in the messages; as a filter only its first character is
        /// passed.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        internal struct DEV_BROADCAST_DEVICEINTERFACE
        {
            public int dbcc_size;
            public int dbcc_devicetype;
            public int dbcc_reserved;
            public Guid dbcc_classguid;
            public short dbcc_name;
        }

        [DllImport("user32.dll", EntryPoint = "RegisterDeviceNotificationW", SetLastError = true)]
        internal static extern IntPtr RegisterDeviceNotification(IntPtr hRecipient, IntPtr NotificationFilter, int Flags);

        [DllImport("user32.dll", SetLastError = true)]
        internal static extern bool UnregisterDeviceNotification(IntPtr Handle);
    }
}
