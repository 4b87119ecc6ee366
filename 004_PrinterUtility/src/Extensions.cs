using System.ComponentModel;

namespace Printer_Utility
{
    /// <summary>
    /// Readable name for an interface, taken from its Description attribute; empty when the member
    /// has none.
    /// </summary>
    public static class Extensions
    {
        public static string ToDescriptionString(this InterfaceType val)
        {
            DescriptionAttribute[] attributes = (DescriptionAttribute[])val.GetType().GetField(val.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false);
            return attributes.Length > 0 ? attributes[0].Description : string.Empty;
        }
    }
}
