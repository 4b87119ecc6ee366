using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace BarcodePrinter_API.Util
{
    /// <summary>
    /// Queue helpers shared by the emulations (command buffers) and the connections (receive
    /// queues). A queue holds byte[] chunks in the order they were added.
    /// </summary>
    internal static class Out
    {
        /// <summary>
        /// Encodes the command text with the system code page and queues it.
        /// </summary>
        internal static void __CopyToBuffer(string commands, Queue<byte[]> queue)
        {
            byte[] bytes = Encoding.Default.GetBytes(commands);
            queue.Enqueue(bytes);
        }

        /// <summary>
        /// Queues a copy of count bytes of array from offset, so later changes to array do not
        /// reach the queue.
        /// </summary>
        internal static void __CopyToBuffer(byte[] array, int offset, int count, Queue<byte[]> queue)
        {
            queue.Enqueue(__Copy(array, offset, count));
        }

        internal static void __CopyToBuffer(byte[] array, int offset, int count, Queue queue)
        {
            queue.Enqueue(__Copy(array, offset, count));
        }

        /// <summary>
        /// Queues the array itself, without copying.
        /// </summary>
        internal static void __AppendtoBuffer(byte[] array, Queue<byte[]> queue)
        {
            queue.Enqueue(array);
        }

        /// <summary>
        /// Takes up to count bytes from the head of the queue into array at offset and returns how
        /// many were taken. lastIndex is the read position inside the head chunk; a chunk is
        /// dequeued once it is used up.
        /// </summary>
        internal static int __ReadFromQueue(byte[] array, int offset, int count, Queue<byte[]> queue, ref int lastIndex)
        {
            return __ReadFromQueue(array, offset, count, () => queue.Count, queue.Peek, () => queue.Dequeue(), ref lastIndex);
        }

        internal static int __ReadFromQueue(byte[] array, int offset, int count, Queue queue, ref int lastIndex)
        {
            return __ReadFromQueue(array, offset, count, () => queue.Count, () => (byte[])queue.Peek(), () => queue.Dequeue(), ref lastIndex);
        }

        private static int __ReadFromQueue(byte[] array, int offset, int count, Func<int> queueCount, Func<byte[]> peek, Action dequeue, ref int lastIndex)
        {
            int bytesRead = 0;
            while (bytesRead < count && 0 < queueCount())
            {
                byte[] chunk = peek();
                int size = Math.Min(chunk.Length - lastIndex, count - bytesRead);
                Buffer.BlockCopy(chunk, lastIndex, array, offset + bytesRead, size);
                lastIndex += size;
                bytesRead += size;
                if (chunk.Length <= lastIndex)
                {
                    dequeue();
                    lastIndex = 0;
                }
            }
            return bytesRead;
        }

        private static byte[] __Copy(byte[] array, int offset, int count)
        {
            byte[] bytes = new byte[count];
            Buffer.BlockCopy(array, offset, bytes, 0, count);
            return bytes;
        }
    }
}
