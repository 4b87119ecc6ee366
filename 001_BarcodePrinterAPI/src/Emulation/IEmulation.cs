/*
 * Contract for a printer command language: bound printer plus label output.
 */
namespace BarcodePrinter_API.Emulation
{
    public interface IEmulation
    {
        BarcodePrinter Parent { get; set; }
        void PrintOut();
        string ToString();
    }
}
