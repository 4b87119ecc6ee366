namespace BarcodePrinter_API.Comm
{
    /// <summary>
    /// PPLZv12.2x Emulation
    /// </summary>
    internal class NamespaceDoc
    {
    }//class
}//namespace BarcodePrinter_API.Comm
