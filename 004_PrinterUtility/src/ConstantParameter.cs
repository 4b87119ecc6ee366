namespace Printer_Utility
{
    // Default choices of the settings (XML.Init). Each value is the index of that choice in its
    // combo box, so a member's value is its position in the list the box shows.

    /// <summary>
    /// PPLZ general page.
    /// </summary>
    public static class ConstantParameter_PPLZGeneral
    {
        public enum SensorType { HP = 0 }
        public enum PrintMethodType { Thermal = 0 }
        public enum FeedKeyType { Feed = 0 }
        public enum AutoHeadCheckType { Off = 0 }
        public enum MultipleLabelType { Cont = 0 }
        public enum CalibrationModeType { Not = 0 }
        public enum CutModeType { Eject = 0 }
        public enum BuzzerType { Sound = 0 }
        /// <summary>
        /// Not sends no time, Now sends the PC's time, Manual sends the picked time.
        /// </summary>
        public enum DateTimeModeType { Not = 0, Now = 1, Manual = 2 }
        public enum AutoCalibrationType { Off = 0 }
        public enum ReprintAfterErrorType { Yes = 0 }
    }

    /// <summary>
    /// SBPL general page.
    /// </summary>
    public static class ConstantParameter_SBPLGeneral
    {
        public enum SensorType { HP = 0 }
        public enum PrintMethodType { Thermal = 0 }
        public enum FeedKeyType { Feed = 0 }
        public enum AutoHeadCheckType { Off = 0 }
        public enum AutoCalibrationType { Off = 0 }
        public enum ReprintAfterErrorType { Yes = 0 }
        /// <summary>
        /// Index 0 sends no stop position.
        /// </summary>
        public enum StopPositionForCutterType { Disable = 0 }
        /// <summary>
        /// Index 0 sends no stop position.
        /// </summary>
        public enum StopPositionForDispenserType { Off = 0 }
        public enum ZeroSlashType { Not = 0 }
        public enum PrinterStatusType { Active = 0 }
    }

    /// <summary>
    /// TPCL general page.
    /// </summary>
    public static class ConstantParameter_TPCLGeneral
    {
        public enum CharCodeType { CP850 = 0 }
        public enum ZeroFontType { Normal = 0 }
        public enum MaxiCodeSpecType { A = 0 }
        public enum RibbonSensorType { Mark = 0 }
        public enum MultipleLabelType { No = 0 }
        public enum FeedKeyType { No = 0 }
        public enum AutoHeadCheckType { Off = 0 }
        public enum AutoCalibrationType { Off = 0 }
        public enum ReprintAfterErrorType { Yes = 0 }
        public enum ForwardFeedWaitType { Normal = 0 }
        public enum BASICInterpreterType { Disable = 0 }
        public enum RTCBatteryCheckType { Disable = 0 }
        public enum RTCRenewalType { Disable = 0 }
        public enum ControlCodeType { NORMAL = 0 }
        /// <summary>
        /// Index 0 is sent as destination 0.
        /// </summary>
        public enum DestinationType { FOR_USA = 0 }
    }

    /// <summary>
    /// Font page.
    /// </summary>
    public static class ConstantFont
    {
        /// <summary>
        /// The code pages in the order of Constant.strFontList.
        /// </summary>
        public enum Multibyte_Codepage
        {
            Western = 0,
            Big5 = 1,
            GB2312 = 2,
            GB18030 = 3,
            Korean = 4,
            Shift_JIS = 5,
            UTF16 = 6,
            UTF32 = 7,
        }

        /// <summary>
        /// The font id of the converted font file; ids run from 900 to 999.
        /// </summary>
        public enum Multibyte_FontID
        {
            Bitmap2424 = 900,
        }
    }

    /// <summary>
    /// Internal tool page.
    /// </summary>
    public static class ConstantInternalTool
    {
        /// <summary>
        /// ReplacePrefix is the split-string choice, index 0.
        /// </summary>
        public enum FileSplitMethod { ReplacePrefix = 0 }
    }
}
