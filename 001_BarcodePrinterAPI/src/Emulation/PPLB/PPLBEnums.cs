/*
 * Enumerations for the PPLB command options: barcode symbologies, drawing mode, justification,
 * fonts, MaxiCode mode, media, orientation, PDF417 and QR settings, print mode, RSS type and
 * storage. Two value schemes are mixed here. The sbyte-backed enums hold one character code per
 * member, written either as a char literal or as a plain number. The int-backed enums hold small
 * ordinals instead.
 */
#region Using Directives

using System;

using BarcodePrinter_API.Comm;
using BarcodePrinter_API.Util;
#endregion

namespace BarcodePrinter_API.Emulation.PPLB
{
    #region PPLB - Enums

    #region PPLB - Barcode Types
    /// <summary>
    /// Int-backed, with values 0 to 28 and no gaps, so an integer in that range casts to a named
    /// member and anything outside does not. Unlike most enums here, these values are ordinals, not
    /// character codes.
    /// </summary>
    public enum PPLBBarCodeType
    {
        Code_128_UCC = 0,
        Code_128_Auto_Mode = 1,
        Code_128_Mode_A = 2,
        Code_128_Mode_B = 3,
        Code_128_Mode_C = 4,
        UCC_EAN_128 = 5,
        Interleaved_2_of_5 = 6,
        Interleaved_2_of_5_With_Mod_10_Check_Digit = 7,
        Interleaved_2_of_5_With_Human_Readable_Check_Digit = 8,
        German_Post_Code = 9,
        Matrix_2_of_5 = 10,
        UPC_Interleaved_2_of_5 = 11,
        Code_39 = 12,
        Code_39_With_Check_Digit = 13,
        Code_93 = 14,
        EAN_13 = 15,
        EAN_13_2_Digit_Add_on = 16,
        EAN_13_5_Digit_Add_on = 17,
        EAN_8 = 18,
        EAN_8_2_Digit_Add_on = 19,
        EAN_8_5_Digit_Add_on = 20,
        Codabar = 21,
        Postnet = 22,
        UPC_A = 23,
        UPC_A_2_Digit_Add_on = 24,
        UPC_A_5_Digit_Add_on = 25,
        UPC_E = 26,
        UPC_E_2_Digit_Add_on = 27,
        UPC_E_5_Digit_Add_on = 28
    }
    #endregion

    #region PPLB - Draw
    /// <summary>
    /// Each value is the character code of its letter, so casting a member to char gives 'O', 'E'
    /// or 'W'. default(PPLBDraw) is 0 and matches no member.
    /// </summary>
    public enum PPLBDraw : sbyte
    {
        Draw_Black = (sbyte)'O',
        Draw_XOR = (sbyte)'E',
        Draw_White = (sbyte)'W'
    }
    #endregion

    #region PPLB - Field Justification
    /// <summary>
    /// Uses the same letter scheme as PPLBDraw, so (char)PPLBFieldJustification.Center is 'C'.
    /// </summary>
    public enum PPLBFieldJustification : sbyte
    {
        Left = (sbyte)'L',
        Right = (sbyte)'R',
        Center = (sbyte)'C',
        No_Justification = (sbyte)'N'
    }
    #endregion

    #region PPLB - Fonts
    /// <summary>
    /// Members cover the digits '1' to '7' and the lowercase letters 'a' to 'z'. Each value is the
    /// character itself, so Font_3 holds '3', not the number 3.
    /// </summary>
    public enum PPLBFont : sbyte
    {
        Font_1 = (sbyte)'1',
        Font_2 = (sbyte)'2',
        Font_3 = (sbyte)'3',
        Font_4 = (sbyte)'4',
        Font_5 = (sbyte)'5',
        Font_6 = (sbyte)'6',
        Font_7 = (sbyte)'7',
        Font_a = (sbyte)'a',
        Font_b = (sbyte)'b',
        Font_c = (sbyte)'c',
        Font_d = (sbyte)'d',
        Font_e = (sbyte)'e',
        Font_f = (sbyte)'f',
        Font_g = (sbyte)'g',
        Font_h = (sbyte)'h',
        Font_i = (sbyte)'i',
        Font_j = (sbyte)'j',
        Font_k = (sbyte)'k',
        Font_l = (sbyte)'l',
        Font_m = (sbyte)'m',
        Font_n = (sbyte)'n',
        Font_o = (sbyte)'o',
        Font_p = (sbyte)'p',
        Font_q = (sbyte)'q',
        Font_r = (sbyte)'r',
        Font_s = (sbyte)'s',
        Font_t = (sbyte)'t',
        Font_u = (sbyte)'u',
        Font_v = (sbyte)'v',
        Font_w = (sbyte)'w',
        Font_x = (sbyte)'x',
        Font_y = (sbyte)'y',
        Font_z = (sbyte)'z'
    }
    #endregion

    #region PPLB - MaxiCode Mode
    public enum PPLBMaxiCodeMode : sbyte
    {
        Mode_2 = (sbyte)'2',
        Mode_3 = (sbyte)'3'
    }
    #endregion

    #region PPLB - Media Track
    /// <summary>
    /// Int-backed ordinals 0 to 2, so the default value 0 is Continuous_Media_Mode.
    /// </summary>
    public enum PPLBMediaTrack
    {
        Continuous_Media_Mode = 0,
        Gap_Mode = 1,
        Black_Line_Mode = 2
    }
    #endregion

    #region PPLB - Media Type
    public enum PPLBMediaType
    {
        Thermal_Transfer_Media = 0,
        Direct_Thermal_Media = 1
    }
    #endregion

    #region PPLB - Orientation
    /// <summary>
    /// Unlike the letter-based enums, these values are written as the numbers 48 to 51, one step
    /// per quarter turn. Adding 1 moves to the next 90-degree step: Clockwise_0_Degrees is 48, and
    /// 48 + 1 = 49 is Clockwise_90_Degrees.
    /// </summary>
    public enum PPLBOrient : sbyte
    {
        Clockwise_0_Degrees = 48,
        Clockwise_90_Degrees = 49,
        Clockwise_180_Degrees = 50,
        Clockwise_270_Degrees = 51
    }
    #endregion

    #region PPLB - PDF417 Compression Mode
    /// <summary>
    /// Only 48 and 49 are named, so any other sbyte cast to this type names no member.
    /// </summary>
    public enum PPLBPDF417CompressionMode : sbyte
    {
        Auto_Encoding = 48,
        Binary_Mode = 49
    }
    #endregion

    #region PPLB - Print Mode
    public enum PPLBPrintMode
    {
        Tear_Off = 0,
        Peel_Off = 1,
        Cutter = 2
    }
    #endregion

    #region PPLB - QR Code Error Correction
    /// <summary>
    /// Members are not in value order. Ultra_High_Reliability has the smallest value, 72, so
    /// comparing members numerically does not rank them by reliability.
    /// </summary>
    public enum PPLBQRCodeErrCorrect : sbyte
    {
        High_Density = 76,
        Standard = 77,
        High_Reliability = 81,
        Ultra_High_Reliability = 72
    }
    #endregion

    #region PPLB - QR Code Model
    public enum PPLBQRCodeModel : sbyte
    {
        Model_1 = 49,
        Model_2 = 50
    }
    #endregion

    #region PPLB - RSS Type
    /// <summary>
    /// Values start at 1, so default(PPLBRSSType), which is 0, is not a named member, and
    /// Enum.IsDefined returns false for it.
    /// </summary>
    public enum PPLBRSSType
    {
        RSS_14 = 1,
        RSS_Truncated = 2,
        RSS_Stacked = 3,
        RSS_Stacked_Omnidirectional = 4,
        RSS_Limited = 5,
        RSS_Expanded = 6
    }
    #endregion

    #region PPLB - Storage
    /// <summary>
    /// The letters 'N' and 'S' are stored as sbyte character codes.
    /// </summary>
    public enum PPLBStorage : sbyte
    {
        Dram = (sbyte)'N',
        Flash = (sbyte)'S'
    }
    #endregion

    #endregion

}
