using System;

namespace BarcodePrinter_API
{
    /// <summary>
    /// An argument is out of range or malformed (ArgumentOutOfRangeException and the validators
    /// of the emulations map to this).
    /// </summary>
    public class BarcodePrinterIllegalArgumentException : Exception
    {
        public BarcodePrinterIllegalArgumentException()
            : base("Illegal argument.")
        {
        }
    }

    /// <summary>
    /// Any failure that none of the other exceptions of the library describes.
    /// </summary>
    public class BarcodePrinterGeneralException : Exception
    {
        public BarcodePrinterGeneralException()
            : base("General error.")
        {
        }
    }

    /// <summary>
    /// The connection is not open, or opening or using it failed (IOException maps to this).
    /// </summary>
    public class BarcodePrinterConnectionException : Exception
    {
        public BarcodePrinterConnectionException()
            : base("Connection error.")
        {
        }
    }

    /// <summary>
    /// A write did not finish within WriteTimeout.
    /// </summary>
    public class BarcodePrinterWriteTimeoutException : Exception
    {
        public BarcodePrinterWriteTimeoutException()
            : base("Write timeout.")
        {
        }
    }

    /// <summary>
    /// No data arrived within ReadTimeout.
    /// </summary>
    public class BarcodePrinterReadTimeoutException : Exception
    {
        public BarcodePrinterReadTimeoutException()
            : base("Read timeout.")
        {
        }
    }
}
