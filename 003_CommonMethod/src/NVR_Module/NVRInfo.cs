using System.ComponentModel;

namespace NVR_Module
{
    /// <summary>
    /// The areas of an NVR dump, in the order of AnalyseNVR._nvrPartInfo.
    /// </summary>
    public enum AreaType
    {
        [Description("Forever")]
        Forever,
        [Description("NVR")]
        NVR,
        [Description("Default")]
        Default,
        [Description("User")]
        User,
        [Description("Sensor")]
        Sensor
    }

    /// <summary>
    /// One block of an NVR dump as FindNVR reads it. A struct, because FindNVR fills the fields of
    /// the elements of a freshly allocated array.
    /// </summary>
    public struct NVRInfo
    {
        public AreaType type;
        public uint address;
        public uint size;
        public uint serial;
        public uint CRC32;
        public bool isbad;
        public bool iscorrect;
    }
}
