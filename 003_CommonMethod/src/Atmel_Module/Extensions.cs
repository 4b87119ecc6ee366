/*
 * Looks up the Description attribute on the enum field named by a BinType value and returns its
 * text, or an empty string when the field has none.
 */
namespace Atmel_Module
{
    public static class Extensions
    {
        /// <summary>
        /// Get the array of Description attributes.
        /// </summary>
        public static string ToDescriptionString(this BinType val)
        {
            System.ComponentModel.DescriptionAttribute[] attributes = (System.ComponentModel.DescriptionAttribute[])val.GetType().GetField(val.ToString()).GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false);
            return attributes.Length > 0 ? attributes[0].Description : string.Empty;
        }
    }
}
