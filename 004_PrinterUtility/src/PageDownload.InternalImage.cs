using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Printer_Utility
{
    public partial class PageDownload : PageBase
    {
        #region property
        /// <summary>
        /// Page 檔 一張圖片
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct InteralImage
        {
            /// <summary>
            /// crc32 code
            /// </summary>
            public UInt32 CRC32;
            /// <summary>
            /// image start
            /// </summary>
            public UInt32 ip;
            /// <summary>
            /// image size
            /// </summary>
            public UInt32 sz;
            /// <summary>
            /// image 寬度
            /// </summary>
            public UInt16 pixel_count;
            /// <summary>
            /// image height
            /// </summary>
            public UInt16 height;
            /// <summary>
            /// Marshalled as exactly 38 bytes inline, so the packed record is 4+4+4+2+2 bytes (16)
            /// plus 38 plus 10 more bytes, 64 in all.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 38)]
            public Byte[] name;
            /// <summary>
            /// Fields from here on sit at odd-looking offsets such as 54 and 56, which only hold
            /// because Pack is 1, so do not reorder or resize them.
            /// </summary>
            public UInt16 byte_count;
            public Byte word_count;
            public Byte module;
            public UInt16 off_x;
            public UInt16 off_y;
            public UInt16 rev;
        }
        #endregion
    }
}
