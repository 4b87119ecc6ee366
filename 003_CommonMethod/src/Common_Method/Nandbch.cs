using System;
using System.IO;

namespace Common_Method
{
    /// <summary>
    /// Turns a raw flash image into a NAND programmer image: each 2048-byte page is followed by
    /// its 64-byte spare area, which carries a BCH code for each 512-byte sector (t = 4 bit errors
    /// over GF(2^13), 52 bits in 7 bytes, sectors one after another from spare byte 36). These are
    /// the NAND parameters that ATMEL_Control.Convertwritedata puts in the PMECC boot header. An
    /// erased page (all 0xFF) keeps an erased spare area.
    /// </summary>
    public static class Nandbch
    {
        public const int PageSize = 2048;
        public const int SpareSize = 64;
        public const int SectorSize = 512;
        public const int ErrorBits = 4;
        public const int EccBytesPerSector = (13 * ErrorBits + 7) / 8;
        public const int EccOffset = SpareSize - PageSize / SectorSize * EccBytesPerSector;

        private const int GfBits = 13;
        private const int GfPrimitive = 0x201B;   // x^13 + x^4 + x^3 + x + 1
        private static ulong generator;         // g(x) without its x^52 term
        private static int generatorDegree;

        /// <summary>
        /// Reads src (padded with 0xFF to whole pages) and writes the pages with their spare areas
        /// to dst.
        /// </summary>
        public static void CreateImage(string src, string dst)
        {
            byte[] raw = File.ReadAllBytes(src);
            int pages = (raw.Length + PageSize - 1) / PageSize;
            using (FileStream output = new FileStream(dst, FileMode.Create, FileAccess.Write))
            {
                byte[] page = new byte[PageSize];
                for (int p = 0; p < pages; p++)
                {
                    for (int i = 0; i < PageSize; i++)
                        page[i] = 0xFF;
                    Array.Copy(raw, p * PageSize, page, 0, Math.Min(PageSize, raw.Length - p * PageSize));
                    output.Write(page, 0, PageSize);
                    byte[] spare = CreateSpare(page);
                    output.Write(spare, 0, spare.Length);
                }
            }
        }

        /// <summary>
        /// The spare area of one page.
        /// </summary>
        public static byte[] CreateSpare(byte[] page)
        {
            byte[] spare = new byte[SpareSize];
            for (int i = 0; i < SpareSize; i++)
                spare[i] = 0xFF;
            if (Array.TrueForAll(page, b => b == 0xFF))
                return spare;
            for (int s = 0; s < PageSize / SectorSize; s++)
                Array.Copy(Encode(page, s * SectorSize, SectorSize), 0, spare, EccOffset + s * EccBytesPerSector, EccBytesPerSector);
            return spare;
        }

        /// <summary>
        /// The BCH parity of count bytes (bits taken most significant first): the remainder of
        /// data(x) * x^52 divided by g(x), most significant bit first, padded with zero bits.
        /// </summary>
        public static byte[] Encode(byte[] data, int offset, int count)
        {
            if (generatorDegree == 0)
                BuildGenerator();
            ulong top = 1UL << (generatorDegree - 1);
            ulong mask = (1UL << generatorDegree) - 1;
            ulong reg = 0;
            for (int i = offset; i < offset + count; i++)
            {
                for (int bit = 7; bit >= 0; bit--)
                {
                    bool feedback = (((data[i] >> bit) & 1) != 0) ^ ((reg & top) != 0);
                    reg = (reg << 1) & mask;
                    if (feedback)
                        reg ^= generator;
                }
            }
            byte[] ecc = new byte[(generatorDegree + 7) / 8];
            ulong aligned = reg << (ecc.Length * 8 - generatorDegree);
            for (int i = 0; i < ecc.Length; i++)
                ecc[i] = (byte)(aligned >> (8 * (ecc.Length - 1 - i)));
            return ecc;
        }

        /// <summary>
        /// g(x) is the product of the minimal polynomials of alpha^1, alpha^3, ..., alpha^(2t-1);
        /// the even powers share their classes. Polynomials over GF(2^13) are kept as coefficient
        /// arrays, lowest power first.
        /// </summary>
        private static void BuildGenerator()
        {
            int size = (1 << GfBits) - 1;
            int[] exp = new int[size * 2];
            int[] log = new int[size + 1];
            int x = 1;
            for (int i = 0; i < size; i++)
            {
                exp[i] = exp[i + size] = x;
                log[x] = i;
                x <<= 1;
                if ((x & (1 << GfBits)) != 0)
                    x ^= GfPrimitive;
            }
            Func<int, int, int> mul = (a, b) => (a == 0 || b == 0) ? 0 : exp[log[a] + log[b]];

            int[] g = new int[] { 1 };
            bool[] used = new bool[size];
            for (int root = 1; root < 2 * ErrorBits; root += 2)
            {
                if (used[root])
                    continue;
                // Multiply (x + alpha^c) for each conjugate c = root * 2^k.
                int c = root;
                do
                {
                    used[c] = true;
                    int[] next = new int[g.Length + 1];
                    for (int i = 0; i < g.Length; i++)
                    {
                        next[i + 1] ^= g[i];
                        next[i] ^= mul(g[i], exp[c]);
                    }
                    g = next;
                    c = (c * 2) % size;
                }
                while (c != root);
            }
            ulong low = 0;
            for (int i = 0; i < g.Length - 1; i++)
            {
                if (g[i] != 0)
                    low |= 1UL << i;
            }
            generator = low;
            generatorDegree = g.Length - 1;
        }
    }
}
