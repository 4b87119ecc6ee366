using System;

namespace Printer_Utility
{
    /// <summary>
    /// Array helpers that the flash burn and backup in PageDownload use on their buffers.
    /// </summary>
    public static class ArrayExtensions
    {
        /// <summary>
        /// True when sub appears in array starting exactly at index, element by element.
        /// </summary>
        public static bool ContainsSubArray<T>(this T[] array, int index, T[] sub)
        {
            if (index < 0 || index + sub.Length > array.Length)
                return false;
            for (int i = 0; i < sub.Length; i++)
            {
                if (!array[index + i].Equals(sub[i]))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Sets every element of array to value.
        /// </summary>
        public static void SetValueAll<T>(this T[] array, T value)
        {
            for (int i = 0; i < array.Length; i++)
                array[i] = value;
        }
    }
}
