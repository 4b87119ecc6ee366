/*
 * Shared enums for connection kinds, move commands, selection commands, timer jobs, font kinds and
 * image comparison results, plus a settings-page contract and its callback delegate types.
 */
namespace Printer_Utility {
    using System.ComponentModel;

    public enum InterfaceType {
        [Description("FILE")]
        FILE,
        [Description("USB")]
        USB,
        [Description("COM")]
        COM,
        [Description("LPT")]
        LPT,
        [Description("LAN")]
        LAN,
        /// <summary>
        /// The description text "Multi-LAN" differs from the member name, so reading the
        /// Description attribute gives a different string than ToString().
        /// </summary>
        [Description("Multi-LAN")]
        MultiLAN,
    }

    internal enum MoveType {
        Up,
        Right,
        Down,
        Left,
        Clear,
        Rotate180,
    }

    public enum SelectType {
        SelectAll,
        RejectAll,
        InvertAll,
    }

    public enum TimerType {
        GetUSBInfo,
        DetectUSB,
        SyncPrinter,
        GetStatus,
    }

    public enum FontType {
        BitmapFont,
        TrueTypeFont,
        Unknown,
    }

    /// <summary>
    /// Explicit values pin each result to a fixed number that does not depend on member order.
    /// </summary>
    public enum CompareType {
        NotImage = 0x00,
        Difference = 0x01,
        TheSame = 0x02,
    }

    public interface IPageControl {
        void LoadSetting();
        void SaveSetting();
    }

    /// <summary>
    /// Passing by ref lets the callback replace the caller's reference.
    /// </summary>
    public delegate void LoadSettingCB(ref XML paraValue);

    public delegate void SaveSettingCB();
}
