namespace BarcodePrinter_API.Comm
{
    // Summary:
    //     Specifies the control protocol used in establishing serial port communication.
    public enum SerialHandshake
    {
        // Summary:
        //     No control is used for the handshake.
        None = 0,
        //
        // Summary:
        //     The XOff control character stops the transmission of data and the XOn control
        //     character resumes the transmission of data. These control characters are used
        //     instead of the Request to Send (RTS) and Clear to Send (CTS) signals for the
        //     control of both transmission and authorization.
        XOnXOff = 1,
        //
        // Summary:
        //     Request-to-Send (RTS) hardware flow control is used. RTS signal requests permission
        //     to transmit data. If input is too long for the receiving device, the RTS signal
        //     is set to false and the device stops sending data until it is set to true.
        RequestToSend = 2,
        //
        // Summary:
        //     Both the Request-to-Send (RTS) hardware control and the XOn/XOff software control
        //     protocols are used. RTS signal requests permission to transmit data. If input
        //     is too long for the receiving device, the RTS signal is set to false and the
        //     device stops sending data until it is set to true. The XOff control character
        //     stops the transmission of data and the XOn control character resumes the transmission
        //     of data.
        RequestToSendXOnXOff = 3,
    }


    // Summary:
    //     Specifies the parity bit for a System.IO.Ports.SerialPort object.
    public enum SerialParity
    {
        // Summary:
        //     No parity check occurs.
        None = 0,
        //
        // Summary:
        //     Sets the parity bit so that the count of bits set is an odd number.
        Odd = 1,
        //
        // Summary:
        //     Sets the parity bit so that the count of bits set is an even number.
        Even = 2,
        //
        // Summary:
        //     Leaves the parity bit set to 1.
        Mark = 3,
        //
        // Summary:
        //     Leaves the parity bit set to 0.
        Space = 4,
    }

    //
    // Summary:
    //     Specifies the standard number of stopbits used on a System.IO.Ports.SerialPort
    //     object.
    public enum SerialStopBits
    {
        // Summary:
        //     No stop bits are used. This value is not supported by the System.IO.Ports.SerialPort.StopBits
        //     property.
        None = 0,
        //
        // Summary:
        //     One stop bit is used.
        One = 1,
        //
        // Summary:
        //     Two stop bits are used.
        Two = 2,
        //
        // Summary:
        //     1.5 stop bits are used.
        OnePointFive = 3,
    }

    /// <summary>
    /// Contract every transport implements so the emulations can send commands without knowing the
    /// link.
    /// </summary>
    public interface IPrinterConnection
    {
        /// <summary>
        /// Timeouts are in milliseconds, as is usual for .NET streams.
        /// </summary>
        int WriteTimeout { get; set; }
        int ReadTimeout { get; set; }

        bool CanWrite { get; }
        bool CanRead { get; }
        bool IsConnected { get; }
        bool IsAsync { get; }

        string ToString();

        void Open();
        void Close();
        void Write(byte[] array);
        void Write(byte[] array, int offset, int count);
        /// <summary>
        /// Returns the number of bytes actually read, which may be fewer than count.
        /// </summary>
        int Read(byte[] array, int offset, int count);

        int BytesAvailable();
        /// <summary>
        /// Blocks until bytes arrive or maxTimeout passes.
        /// </summary>
        void WaitForData(int maxTimeout);
    }
}
