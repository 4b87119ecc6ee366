using System;
using System.Collections.Generic;
using Microsoft.Win32;

namespace BarcodePrinter_API.Comm
{
    /// <summary>
    /// Lists the ports of the machine from the registry's device map, the list Windows keeps of
    /// the ports it has named (and that Mono emulates on other systems, where it is empty until
    /// something fills it). Each port's friendly name and Plug and Play device ID come from the
    /// device instance whose "Device Parameters\PortName" names that port; a port without one
    /// gets its own name as friendly name and an empty device ID.
    /// </summary>
    public static class EnumPort
    {
        public enum SearchType
        {
            Serial,
            Parallel
        }

        private const string SerialDeviceMap = @"HARDWARE\DEVICEMAP\SERIALCOMM";
        private const string ParallelDeviceMap = @"HARDWARE\DEVICEMAP\PARALLEL PORTS";
        private const string DeviceEnum = @"SYSTEM\CurrentControlSet\Enum";
        /// <summary>
        /// The parallel device map holds DOS device names, "\DosDevices\LPT1".
        /// </summary>
        private const string DosDevicesPrefix = @"\DosDevices\";

        /// <summary>
        /// Returns the port names ("COM3", "LPT1") sorted by name; friendlyNames and deviceIds
        /// receive the entries of the same index.
        /// </summary>
        public static string[] GetPortNames(SearchType type, ref string[] friendlyNames, ref string[] deviceIds)
        {
            var names = new List<string>();
            using (RegistryKey map = Registry.LocalMachine.OpenSubKey(SearchType.Serial == type ? SerialDeviceMap : ParallelDeviceMap))
            {
                if (null != map)
                {
                    foreach (string valueName in map.GetValueNames())
                    {
                        string name = map.GetValue(valueName) as string;
                        if (!string.IsNullOrEmpty(name))
                        {
                            if (name.StartsWith(DosDevicesPrefix, StringComparison.OrdinalIgnoreCase))
                            {
                                name = name.Substring(DosDevicesPrefix.Length);
                            }
                            if (!names.Contains(name))
                            {
                                names.Add(name);
                            }
                        }
                    }
                }
            }
            names.Sort(ComparePortNames);

            friendlyNames = new string[names.Count];
            deviceIds = new string[names.Count];
            for (int i = 0; i < names.Count; i++)
            {
                friendlyNames[i] = names[i];
                deviceIds[i] = "";
            }
            FindDevices(names, friendlyNames, deviceIds);
            return names.ToArray();
        }

        /// <summary>
        /// "COM2" sorts before "COM10": names of equal prefix compare by their number.
        /// </summary>
        private static int ComparePortNames(string a, string b)
        {
            int numberA, numberB;
            string prefixA = a.TrimEnd("0123456789".ToCharArray());
            string prefixB = b.TrimEnd("0123456789".ToCharArray());
            if (prefixA == prefixB &&
                int.TryParse(a.Substring(prefixA.Length), out numberA) &&
                int.TryParse(b.Substring(prefixB.Length), out numberB))
            {
                return numberA.CompareTo(numberB);
            }
            return string.CompareOrdinal(a, b);
        }

        /// <summary>
        /// Walks Enum\enumerator\device\instance. Keys that cannot be read are skipped.
        /// </summary>
        private static void FindDevices(List<string> names, string[] friendlyNames, string[] deviceIds)
        {
            if (0 == names.Count)
            {
                return;
            }
            using (RegistryKey enumKey = Registry.LocalMachine.OpenSubKey(DeviceEnum))
            {
                if (null == enumKey)
                {
                    return;
                }
                foreach (string enumerator in enumKey.GetSubKeyNames())
                {
                    foreach (string device in SubKeyNames(enumKey, enumerator))
                    {
                        string devicePath = enumerator + "\\" + device;
                        foreach (string instance in SubKeyNames(enumKey, devicePath))
                        {
                            string instancePath = devicePath + "\\" + instance;
                            try
                            {
                                using (RegistryKey instanceKey = enumKey.OpenSubKey(instancePath))
                                using (RegistryKey parameters = enumKey.OpenSubKey(instancePath + @"\Device Parameters"))
                                {
                                    int index = (null == parameters) ? -1 : names.IndexOf(parameters.GetValue("PortName") as string);
                                    if (-1 != index)
                                    {
                                        deviceIds[index] = instancePath;
                                        friendlyNames[index] = (instanceKey.GetValue("FriendlyName") as string) ?? names[index];
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
        }

        private static string[] SubKeyNames(RegistryKey parent, string path)
        {
            try
            {
                using (RegistryKey key = parent.OpenSubKey(path))
                {
                    return (null == key) ? new string[0] : key.GetSubKeyNames();
                }
            }
            catch
            {
                return new string[0];
            }
        }
    }
}
