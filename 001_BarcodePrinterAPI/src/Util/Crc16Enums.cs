namespace BarcodePrinter_API.Util
{
    /// <summary>
    /// The values are the reflected polynomials shifted right bit by bit, so the table built from
    /// them must process the low bit first.
    /// </summary>
    internal enum Crc16Mode : ushort { Standard = 0xA001, CcittKermit = 0x8408 };

    /// <summary>
    /// Defines initial (seed) value of CRC calculation.
    /// </summary>
    internal enum InitialCrcValue { Zeros, NonZero1 = 0xffff, NonZero2 = 0x1d0f }
}
