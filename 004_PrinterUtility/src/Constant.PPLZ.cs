/*
 * Each constant is the int value of one ArgumentCommand member. Because an enum value cast to int
 * is a compile-time constant, these can serve as case labels. The ids for a request and its reply
 * therefore come from one source.
 */
namespace Printer_Utility
{
    /// <summary>
    /// The PPLZ general parameter ids seen from the reply side (PageParameter.PPLZReply.cs switches on
    /// them). They are the ids the PPLZ builder asks for with ArgumentCommand.
    /// </summary>
    partial class Constant
    {
        /// <summary>
        /// Ids below this carry a number; from this id up the value is text.
        /// </summary>
        public const int Command_ReadStart = 2000;

        /// <summary>
        /// Several names differ from their ArgumentCommand member, as SupplyMode does from
        /// GetPrintMethod. The value is always the member's, so renaming either side leaves the id
        /// unchanged.
        /// </summary>
        public const int PPLZCommand_SupplyMode = (int)ArgumentCommand.GetPrintMethod;
        public const int PPLZCommand_FeedKey = (int)ArgumentCommand.GetFeedKey;
        public const int PPLZCommand_AutoHeadCheck = (int)ArgumentCommand.GetAutoHeadCheck;
        public const int PPLZCommand_AutoCalibration = (int)ArgumentCommand.GetCalibration;
        public const int PPLZCommand_MultipleLabel = (int)ArgumentCommand.GetDetectBlackLine;
        public const int PPLZCommand_SensorType = (int)ArgumentCommand.GetSensorIdentification;
        public const int PPLZCommand_MediaType = (int)ArgumentCommand.GetMediaSensor;
        public const int PPLZCommand_CalibrationMode = (int)ArgumentCommand.GetCalibrationMode;
        public const int PPLZCommand_CutMode1 = (int)ArgumentCommand.GetCutMode;
        public const int PPLZCommand_BuzzerMode4 = (int)ArgumentCommand.GetBuzzer;
        public const int PPLZCommand_LabelWidth = (int)ArgumentCommand.GetLabelWidth;
        public const int PPLZCommand_LabelHeight = (int)ArgumentCommand.GetLabelHeight;
        /// <summary>
        /// Holds the GetGapLength id, not a second label-height id, so it is distinct from
        /// PPLZCommand_LabelHeight.
        /// </summary>
        public const int PPLZCommand_LabelHeight_Detect = (int)ArgumentCommand.GetGapLength;
        public const int PPLZCommand_BigGap = (int)ArgumentCommand.GetIndentValue;
        /// <summary>
        /// If two of these constants ever had the same value, a switch using both as case labels
        /// would fail to compile.
        /// </summary>
        public const int PPLZCommand_PrintSpeed = (int)ArgumentCommand.GetCmdQuerySpeed;
        public const int PPLZCommand_PrintDarkness = (int)ArgumentCommand.GetCmdQueryDarkness;
        public const int PPLZCommand_ReprintAfterError = (int)ArgumentCommand.GetErrorRePrint;
        public const int PPLZCommand_TearOff = (int)ArgumentCommand.GetTearPoint;
        public const int PPLZCommand_POS_Cutter = (int)ArgumentCommand.GetCutterPoint;
        public const int PPLZCommand_Position_X = (int)ArgumentCommand.GetLabelPointX;
        public const int PPLZCommand_Position_Y = (int)ArgumentCommand.GetLabelPointY;
        public const int PPLZCommand_RealTimeClock = (int)ArgumentCommand.GetCmdDateTimeMode;
        /// <summary>
        /// Pairs with PPLZCommand_RealTimeClock but reads GetLockPassword, a separate parameter id.
        /// </summary>
        public const int PPLZCommand_RealTimeClockPassword = (int)ArgumentCommand.GetLockPassword;
    }
}
