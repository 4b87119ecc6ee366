using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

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
    /// device interfaces of a class, for FormMain's WndProc and USB monitor.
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
            IntPtr deviceInfoSet = DeviceManagementDeclarations.SetupDiGetClassDevs(ref classGuid, IntPtr.Zero, IntPtr.Zero,
                DeviceManagementDeclarations.DIGCF_PRESENT | DeviceManagementDeclarations.DIGCF_DEVICEINTERFACE);
            if (DeviceManagementDeclarations.INVALID_HANDLE_VALUE == deviceInfoSet || IntPtr.Zero == deviceInfoSet)
                return list.ToArray();

            try
            {
                DeviceManagementDeclarations.SP_DEVICE_INTERFACE_DATA interfaceData = new DeviceManagementDeclarations.SP_DEVICE_INTERFACE_DATA();
                interfaceData.cbSize = Marshal.SizeOf(interfaceData);
                for (int index = 0; DeviceManagementDeclarations.SetupDiEnumDeviceInterfaces(deviceInfoSet, IntPtr.Zero, ref classGuid, index, ref interfaceData); index++)
                {
                    DeviceManagementDeclarations.SP_DEVINFO_DATA devinfoData = new DeviceManagementDeclarations.SP_DEVINFO_DATA();
                    devinfoData.cbSize = Marshal.SizeOf(devinfoData);
                    string path = GetDevicePath(deviceInfoSet, ref interfaceData, ref devinfoData);
                    if (null == path)
                        continue;
                    if (!string.IsNullOrEmpty(devicePathName) && 0 != string.Compare(path, devicePathName, StringComparison.OrdinalIgnoreCase))
                        continue;

                    DeviceDetails details = new DeviceDetails();
                    details.Manufacturer = GetProperty(deviceInfoSet, ref devinfoData, DeviceManagementDeclarations.SPDRP_MFG);
                    details.DeviceService = GetProperty(deviceInfoSet, ref devinfoData, DeviceManagementDeclarations.SPDRP_SERVICE);
                    details.DeviceDescription = GetProperty(deviceInfoSet, ref devinfoData, DeviceManagementDeclarations.SPDRP_DEVICEDESC);
                    details.ModelName = GetProperty(deviceInfoSet, ref devinfoData, DeviceManagementDeclarations.SPDRP_FRIENDLYNAME);
                    details.HardwareID = GetProperty(deviceInfoSet, ref devinfoData, DeviceManagementDeclarations.SPDRP_HARDWAREID);
                    // A USB hardware ID reads like "USB\VID_1234&PID_5678&REV_0100".
                    details.VID = GetHexAfter(details.HardwareID, "VID_");
                    details.PID = GetHexAfter(details.HardwareID, "PID_");
                    list.Add(details);
                }
            }
            finally
            {
                DeviceManagementDeclarations.SetupDiDestroyDeviceInfoList(deviceInfoSet);
            }
            return list.ToArray();
        }

        private static string GetDevicePath(IntPtr deviceInfoSet, ref DeviceManagementDeclarations.SP_DEVICE_INTERFACE_DATA interfaceData, ref DeviceManagementDeclarations.SP_DEVINFO_DATA devinfoData)
        {
            int requiredSize = 0;
            // The first call only reports the size of SP_DEVICE_INTERFACE_DETAIL_DATA.
            DeviceManagementDeclarations.SetupDiGetDeviceInterfaceDetail(deviceInfoSet, ref interfaceData, IntPtr.Zero, 0, ref requiredSize, IntPtr.Zero);
            if (requiredSize <= 0)
                return null;

            IntPtr buffer = Marshal.AllocHGlobal(requiredSize);
            try
            {
                // cbSize is the size of the fixed part: a DWORD and one WCHAR, padded to 8 bytes
                // on 64-bit.
                Marshal.WriteInt32(buffer, (IntPtr.Size == 8) ? 8 : 6);
                if (!DeviceManagementDeclarations.SetupDiGetDeviceInterfaceDetail(deviceInfoSet, ref interfaceData, buffer, requiredSize, ref requiredSize, ref devinfoData))
                    return null;
                return Marshal.PtrToStringUni(IntPtr.Add(buffer, 4));
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
        }

        /// <summary>
        /// A string property of the device; for a list (REG_MULTI_SZ) its first entry. Empty when
        /// the device has no such property.
        /// </summary>
        private static string GetProperty(IntPtr deviceInfoSet, ref DeviceManagementDeclarations.SP_DEVINFO_DATA devinfoData, int property)
        {
            int dataType;
            int requiredSize = 0;
            DeviceManagementDeclarations.SetupDiGetDeviceRegistryProperty(deviceInfoSet, ref devinfoData, property, out dataType, null, 0, ref requiredSize);
            if (requiredSize <= 0)
                return "";
            byte[] buffer = new byte[requiredSize];
            if (!DeviceManagementDeclarations.SetupDiGetDeviceRegistryProperty(deviceInfoSet, ref devinfoData, property, out dataType, buffer, buffer.Length, ref requiredSize))
                return "";
            string value = Encoding.Unicode.GetString(buffer, 0, Math.Min(requiredSize, buffer.Length));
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
    /// The user32 device-notification and SetupAPI declarations that DeviceManagement calls.
    /// </summary>
    internal sealed class DeviceManagementDeclarations
    {
        internal const int DBT_DEVTYP_DEVICEINTERFACE = 5;
        internal const int DEVICE_NOTIFY_WINDOW_HANDLE = 0;

        internal const int DIGCF_PRESENT = 0x00000002;
        internal const int DIGCF_DEVICEINTERFACE = 0x00000010;

        /// <summary>
        /// SetupDiGetDeviceRegistryProperty property codes.
        /// </summary>
        internal const int SPDRP_DEVICEDESC = 0x00000000;
        internal const int SPDRP_HARDWAREID = 0x00000001;
        internal const int SPDRP_SERVICE = 0x00000004;
        internal const int SPDRP_MFG = 0x0000000B;
        internal const int SPDRP_FRIENDLYNAME = 0x0000000C;

        internal static IntPtr INVALID_HANDLE_VALUE = new IntPtr(-1);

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

        [StructLayout(LayoutKind.Sequential)]
        internal struct SP_DEVICE_INTERFACE_DATA
        {
            public int cbSize;
            public Guid InterfaceClassGuid;
            public int Flags;
            public IntPtr Reserved;
        }

        [StructLayout(LayoutKind.Sequential)]
        internal struct SP_DEVINFO_DATA
        {
            public int cbSize;
            public Guid ClassGuid;
            public int DevInst;
            public IntPtr Reserved;
        }

        [DllImport("user32.dll", EntryPoint = "RegisterDeviceNotificationW", SetLastError = true)]
        internal static extern IntPtr RegisterDeviceNotification(IntPtr hRecipient, IntPtr NotificationFilter, int Flags);

        [DllImport("user32.dll", SetLastError = true)]
        internal static extern bool UnregisterDeviceNotification(IntPtr Handle);

        [DllImport("setupapi.dll", EntryPoint = "SetupDiGetClassDevsW", CharSet = CharSet.Unicode, SetLastError = true)]
        internal static extern IntPtr SetupDiGetClassDevs(ref Guid ClassGuid, IntPtr Enumerator, IntPtr hwndParent, int Flags);

        [DllImport("setupapi.dll", SetLastError = true)]
        internal static extern bool SetupDiEnumDeviceInterfaces(IntPtr DeviceInfoSet, IntPtr DeviceInfoData, ref Guid InterfaceClassGuid, int MemberIndex, ref SP_DEVICE_INTERFACE_DATA DeviceInterfaceData);

        /// <summary>
        /// Overload for the size query, with no buffer and no SP_DEVINFO_DATA.
        /// </summary>
        [DllImport("setupapi.dll", EntryPoint = "SetupDiGetDeviceInterfaceDetailW", CharSet = CharSet.Unicode, SetLastError = true)]
        internal static extern bool SetupDiGetDeviceInterfaceDetail(IntPtr DeviceInfoSet, ref SP_DEVICE_INTERFACE_DATA DeviceInterfaceData, IntPtr DeviceInterfaceDetailData, int DeviceInterfaceDetailDataSize, ref int RequiredSize, IntPtr DeviceInfoData);

        [DllImport("setupapi.dll", EntryPoint = "SetupDiGetDeviceInterfaceDetailW", CharSet = CharSet.Unicode, SetLastError = true)]
        internal static extern bool SetupDiGetDeviceInterfaceDetail(IntPtr DeviceInfoSet, ref SP_DEVICE_INTERFACE_DATA DeviceInterfaceData, IntPtr DeviceInterfaceDetailData, int DeviceInterfaceDetailDataSize, ref int RequiredSize, ref SP_DEVINFO_DATA DeviceInfoData);

        [DllImport("setupapi.dll", EntryPoint = "SetupDiGetDeviceRegistryPropertyW", CharSet = CharSet.Unicode, SetLastError = true)]
        internal static extern bool SetupDiGetDeviceRegistryProperty(IntPtr DeviceInfoSet, ref SP_DEVINFO_DATA DeviceInfoData, int Property, out int PropertyRegDataType, byte[] PropertyBuffer, int PropertyBufferSize, ref int RequiredSize);

        [DllImport("setupapi.dll", SetLastError = true)]
        internal static extern bool SetupDiDestroyDeviceInfoList(IntPtr DeviceInfoSet);
    }
}
