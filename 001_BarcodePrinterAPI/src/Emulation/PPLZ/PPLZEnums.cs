/*
 * Enumerations for PPLZ command options, covering barcode symbologies, fonts, media, orientation,
 * print mode, QR, RSS, storage and unit settings. Every enum here except PPLZDataFormat is
 * sbyte-backed and stores one character code per member, so a char cast turns a member into its
 * letter. Several enums share member names with the PPLB ones but use letters where PPLB uses
 * ordinals or numeric codes. Values therefore can't be cast from one set to the other.
 */
#region Using Directives

using System;

using BarcodePrinter_API.Comm;
using BarcodePrinter_API.Util;
#endregion

namespace BarcodePrinter_API.Emulation.PPLZ
{
    #region PPLZ - Enums

    #region PPLZ - Barcode Types
    /// <summary>
    /// Values are digits and uppercase letters with gaps; there is no '4', '6' or '7', for example.
    /// A cast from an arbitrary sbyte can therefore give an unnamed value.
    /// </summary>
    public enum PPLZBarCodeType : sbyte
    {
        Code_11 = (sbyte)'1',
        Interleaved_2_of_5 = (sbyte)'2',
        Code_39 = (sbyte)'3',
        Planet_Code = (sbyte)'5',
        EAN_8 = (sbyte)'8',
        UPC_E = (sbyte)'9',
        Code_93 = (sbyte)'A',
        Code_128 = (sbyte)'C',
        EAN_13 = (sbyte)'E',
        Industrial_2_of_5 = (sbyte)'I',
        Standard_2_of_5 = (sbyte)'J',
        ANSI_Codabar = (sbyte)'K',
        LOGMARS = (sbyte)'L',
        MSI = (sbyte)'M',
        Plessey = (sbyte)'P',
        UPC_EAN_Extensions = (sbyte)'S',
        UPC_A = (sbyte)'U',
        POSTAL = (sbyte)'Z'
    }
    #endregion

    #region PPLZ - Data Format
    /// <summary>
    /// This is the only int-backed enum here. Its implicit values run 0 to 3 in declaration order,
    /// so Hex is 0 and is also the default.
    /// </summary>
    public enum PPLZDataFormat
    {
        Hex,
        Hex_Compressed,
        Base64,
        Base64_LZ77
    }
    #endregion

    #region PPLZ - Fonts
    /// <summary>
    /// Font_Zero is the character '0', not the number 0, so default(PPLZFont) does not equal
    /// Font_Zero.
    /// </summary>
    public enum PPLZFont : sbyte
    {
        Font_A = (sbyte)'A',
        Font_B = (sbyte)'B',
        Font_C = (sbyte)'C',
        Font_D = (sbyte)'D',
        Font_E = (sbyte)'E',
        Font_F = (sbyte)'F',
        Font_G = (sbyte)'G',
        Font_H = (sbyte)'H',
        Font_Zero = (sbyte)'0',
        Font_P = (sbyte)'P',
        Font_Q = (sbyte)'Q',
        Font_R = (sbyte)'R',
        Font_S = (sbyte)'S',
        Font_T = (sbyte)'T',
        Font_U = (sbyte)'U',
        Font_V = (sbyte)'V'

    }
    #endregion

    #region PPLZ - MaxiCode Mode
    public enum PPLZMaxiCodeMode : sbyte
    {
        Mode_2 = (sbyte)'2',
        Mode_3 = (sbyte)'3'
    }
    #endregion

    #region PPLZ - Media Track
    public enum PPLZMediaTrack : sbyte
    {
        Continuous_Media = (sbyte)'N',
        Non_Continuous_Mdeia_Web_Sensing = (sbyte)'Y',
        Non_Continuous_Media_Mark_Sensing = (sbyte)'M'
    }
    #endregion

    #region PPLZ - Media Type
    public enum PPLZMediaType : sbyte
    {
        Thermal_Transfer_Media = (sbyte)'T',
        Direct_Thermal_Media = (sbyte)'D'
    }
    #endregion

    #region PPLZ - Orientation
    /// <summary>
    /// Uses the same member names as PPLBOrient but letter values: Clockwise_90_Degrees is 'R' here
    /// and 49 there.
    /// </summary>
    public enum PPLZOrient : sbyte
    {
        Clockwise_0_Degrees = (sbyte)'N',
        Clockwise_90_Degrees = (sbyte)'R',
        Clockwise_180_Degrees = (sbyte)'I',
        Clockwise_270_Degrees = (sbyte)'B'
    }
    #endregion

    #region PPLZ - Print Mode
    public enum PPLZPrintMode : sbyte
    {
        Tear_Off = (sbyte)'T',
        Peel_Off = (sbyte)'P',
        Cutter = (sbyte)'C'
    }
    #endregion

    #region PPLZ - QR Code Error Correction
    /// <summary>
    /// Casting to char gives 'L', 'M', 'Q' or 'H'. The members are not in ascending value order,
    /// since 'H' is the lowest.
    /// </summary>
    public enum PPLZQRCodeErrCorrect : sbyte
    {
        High_Density = (sbyte)'L',
        Standard = (sbyte)'M',
        High_Reliability = (sbyte)'Q',
        Ultra_High_Reliability = (sbyte)'H'
    }
    #endregion

    #region PPLZ - QR Code Model
    public enum PPLZQRCodeModel : sbyte
    {
        Model_1 = (sbyte)'1',
        Model_2 = (sbyte)'2'
    }
    #endregion

    #region PPLZ - RSS Type
    /// <summary>
    /// Values '1' to '6' are characters, so RSS_14 casts to the char '1', while PPLBRSSType.RSS_14
    /// is the integer 1.
    /// </summary>
    public enum PPLZRSSType : sbyte
    {
        RSS_14 = (sbyte)'1',
        RSS_Truncated = (sbyte)'2',
        RSS_Stacked = (sbyte)'3',
        RSS_Stacked_Omnidirectional = (sbyte)'4',
        RSS_Limited = (sbyte)'5',
        RSS_Expanded = (sbyte)'6'
    }
    #endregion

    #region PPLZ - Storage
    public enum PPLZStorage : sbyte
    {
        Dram = (sbyte)'R',
        Flash = (sbyte)'B'
    }
    #endregion

    #region PPLZ - Unit Type
    /// <summary>
    /// Uses the letters 'D', 'I' and 'M'. default(PPLZUnitType) is 0 and names no unit.
    /// </summary>
    public enum PPLZUnitType : sbyte
    {
        Dot = (sbyte)'D',
        Inch = (sbyte)'I',
        Millimeter = (sbyte)'M'
    }
    #endregion

    #endregion

}
