/*
 * Tests that build firmware .bin files with MakeBin in a folder of their own and check how
 * AnalyseAtmelBin reads, validates, orders and unpacks them, and how FindAtmelBin finds headers
 * inside a larger image. They also check how ATMEL_Control and Nandbch turn a bin into the bytes
 * written to flash. xUnit creates a new instance for each test, so each test gets a fresh temp
 * directory, which Dispose deletes.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using Atmel_Module;
using Common_Method;
using Xunit;

namespace Printer_Utility.Tests
{
    public class AtmelBinTests : IDisposable
    {
        /// <summary>
        /// The GUID in the name keeps each instance's folder apart from every other.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "abin" + Guid.NewGuid().ToString("N"));

        public AtmelBinTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            // The recursive delete also removes every file the test wrote.
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// CRC-32 from Ionic over count bytes starting at offset; Crc32Result is an int, so it is
        /// cast to uint to match the header fields.
        /// </summary>
        private static uint Crc(byte[] data, int offset, int count)
        {
            Ionic.Crc.CRC32 crc = new Ionic.Crc.CRC32();
            crc.SlurpBlock(data, offset, count);
            return (uint)crc.Crc32Result;
        }

        /// <summary>
        /// A .bin as the firmware build makes it: header with both CRCs, then the body (zlib when
        /// compressed).
        /// </summary>
        internal static byte[] MakeBin(uint type, uint flashaddr, byte[] raw, bool compress)
        {
            // datacrc32 covers the stored body, which is the zlib bytes when compressed. size
            // holds that stored length and uncompresssize the raw length.
            byte[] body = compress ? Ionic.Zlib.ZlibStream.CompressBuffer(raw) : raw;
            BinHead head = new BinHead
            {
                magic = 0x46467842, arch = 0xFE, type = type, subtype = 0, compress = compress ? 1u : 0u,
                flashaddr = flashaddr, flashbackupaddr = flashaddr + 0x100000, memoryaddr = 0x20000000,
                size = (uint)body.Length, uncompresssize = (uint)raw.Length, datacrc32 = Crc(body, 0, body.Length),
                year = 2024, month = 5, day = 9, companyid = 0x12, productid = 0x34,
                version = Encoding.ASCII.GetBytes("V1.02".PadRight(16, '\0'))
            };
            // The marshalled header size is where the body starts in the file.
            int size = Marshal.SizeOf(typeof(BinHead));
            byte[] file = new byte[size + body.Length];
            ConvertFunction.StructureToByteArray(head, ref file);
            // The first write leaves headcrc32 at zero; its CRC covers the header bytes except the
            // last four, and the second write stores it.
            head.headcrc32 = Crc(file, 0, size - 4);
            ConvertFunction.StructureToByteArray(head, ref file);
            body.CopyTo(file, size);
            return file;
        }

        private string Write(string name, byte[] data)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllBytes(path, data);
            return path;
        }

        [Fact]
        public void BinFileIsReadBackWithItsHeader()
        {
            // Values 0..255 repeating over 3000 bytes make any shift of the body show up in the
            // comparison.
            byte[] raw = Enumerable.Range(0, 3000).Select(i => (byte)i).ToArray();
            string fw = Write("fw.bin", MakeBin(3, 0x40000, raw, false));
            using (AnalyseAtmelBin bins = new AnalyseAtmelBin(new[] { fw }))
            {
                Assert.True(bins.IsAtmelBin(true));
                Assert.Empty(bins.InvalidFileNames);
                BinHead head = bins.AvailAbin[0].binhead;
                Assert.Equal(0x40000u, head.flashaddr);
                Assert.Equal(2024, head.year);
                Assert.Equal("V1.02", Encoding.ASCII.GetString(head.version).TrimEnd('\0'));

                string name;
                // The file written with type 3 is the one returned for BinType.FIRMWARE, with its
                // header, so the body comparison skips HeadSize bytes.
                byte[] file = bins.GetAtmelBinArray(BinType.FIRMWARE, out name);
                Assert.Equal(fw, name);
                Assert.Equal(raw, file.Skip(AnalyseAtmelBin.HeadSize).ToArray());
                // No file of type BOOT_EXT was given, so the result is null.
                Assert.Null(bins.GetAtmelBinArray(BinType.BOOT_EXT, out name));
            }
        }

        [Fact]
        public void BadHeaderCrcMagicOrBodyIsListedAsInvalid()
        {
            byte[] good = MakeBin(2, 0, new byte[64], false);
            byte[] badCrc = (byte[])good.Clone();
            // One bit of a header byte inside the head CRC range is flipped, so the header CRC
            // check fails.
            badCrc[8] ^= 1;
            byte[] badMagic = MakeBin(2, 0, new byte[64], false);
            // The first magic byte is replaced, so the file no longer carries the expected magic
            // value.
            badMagic[0] = 0x40;
            byte[] badBody = (byte[])good.Clone();
            // The header stays intact, but the last body byte no longer matches datacrc32, so only
            // the body check catches it.
            badBody[badBody.Length - 1] ^= 1;
            string[] files = { Write("good.bin", good), Write("crc.bin", badCrc), Write("magic.bin", badMagic), Write("body.bin", badBody) };

            using (AnalyseAtmelBin bins = new AnalyseAtmelBin(files))
            {
                // With the body checked, the three bad files are listed in the order given and
                // only good.bin stays available.
                Assert.False(bins.IsAtmelBin(true));
                Assert.Equal(new[] { files[1], files[2], files[3] }, bins.InvalidFileNames);
                Assert.Single(bins.AvailAbin);
                // A printer in normal mode checks the body itself, so only the header counts.
                Assert.False(bins.IsAtmelBin(false));
                // Without the body check, body.bin passes and the list shrinks to the CRC and
                // magic cases.
                Assert.Equal(new[] { files[1], files[2] }, bins.InvalidFileNames);
            }
        }

        [Fact]
        public void OverlappingFlashRangesAreReported()
        {
            // a covers 0x1000 bytes from address 0, so b at 0x800 lies inside it and c at 0x2000
            // lies beyond it.
            string a = Write("a.bin", MakeBin(2, 0, new byte[0x1000], false));
            string b = Write("b.bin", MakeBin(3, 0x800, new byte[16], false));
            string c = Write("c.bin", MakeBin(3, 0x2000, new byte[16], false));
            using (AnalyseAtmelBin bins = new AnalyseAtmelBin(new[] { a, b }))
            {
                Assert.True(bins.IsAtmelBin(true));
                Assert.True(bins.IsOverlay());
            }
            // With the extra true argument, a (address 0) is expected first even though it is
            // passed after c.
            using (AnalyseAtmelBin bins = new AnalyseAtmelBin(new[] { c, a }, true))
            {
                Assert.True(bins.IsAtmelBin(true));
                Assert.False(bins.IsOverlay());
                Assert.Equal(a, bins.AvailAbin[0].filename);
            }
        }

        [Fact]
        public void CompressedBodyIsUnpackedBehindItsHeader()
        {
            // Repeated text compresses well, so the header's size comes out smaller than the raw
            // length.
            byte[] raw = Encoding.ASCII.GetBytes(string.Concat(Enumerable.Repeat("firmware code ", 200)));
            byte[] file = MakeBin(2, 0, raw, true);
            BinHead head = (BinHead)ConvertFunction.ByteArrayToStructure(file, typeof(BinHead), 0);
            Assert.True(head.size < raw.Length);

            // The header bytes are kept as they are and the inflated raw body follows them.
            byte[] unzipped = AnalyseAtmelBin.UnzipAtmelBin(head, file);

            Assert.Equal(file.Take(AnalyseAtmelBin.HeadSize), unzipped.Take(AnalyseAtmelBin.HeadSize));
            Assert.Equal(raw, unzipped.Skip(AnalyseAtmelBin.HeadSize).ToArray());
            byte[] plain = MakeBin(2, 0, raw, false);
            // An uncompressed file is returned as the very same array, not as a copy.
            Assert.Same(plain, AnalyseAtmelBin.UnzipAtmelBin((BinHead)ConvertFunction.ByteArrayToStructure(plain, typeof(BinHead), 0), plain));
        }

        [Fact]
        public void FindAtmelBinFindsEachHeaderInAnImage()
        {
            byte[] boot = MakeBin(2, 0, new byte[100], false);
            byte[] fw = MakeBin(3, 0x800, new byte[100], true);
            // The image is filled with 0xFF. The boot bin goes at 0 and the compressed firmware
            // bin at 0x800, and each header should be found at its offset.
            byte[] image = Enumerable.Repeat((byte)0xFF, 0x1000).ToArray();
            boot.CopyTo(image, 0);
            fw.CopyTo(image, 0x800);

            AtmelBinInfo[] found = AnalyseAtmelBin.FindAtmelBin(Write("image.bin", image));

            Assert.Equal(2, found.Length);
            Assert.Equal(0u, found[0].address);
            Assert.Equal(2u, found[0].binhead.type);
            Assert.Equal(0x800u, found[1].address);
            Assert.Equal(1u, found[1].binhead.compress);
            // An image with no header gives null, not an empty array.
            Assert.Null(AnalyseAtmelBin.FindAtmelBin(Write("empty.bin", new byte[0x1000])));
        }

        [Fact]
        public void SambaInitWithoutAPortGivesTheCommonMethodMessage()
        {
            // MSG_PORT_OPEN_FAIL from Common_Method.Properties.Resources
            InvalidOperationException ex = Assert.Throws<InvalidOperationException>(() => ATMEL_Control.ATMEL_init(null, dir));
            // ATMEL_init with no port throws before using the folder, and the message must match
            // the resource text exactly.
            Assert.Equal("\uD3EC\uD2B8\uC5F4\uAE30\uC5D0 \uC2E4\uD328\uD588\uC2B5\uB2C8\uB2E4", ex.Message);
        }

        [Fact]
        public void BootImageForFlashDropsHeaderAndCarriesPmeccHeader()
        {
            byte[] raw = Enumerable.Range(0, 300).Select(i => (byte)(i * 7)).ToArray();
            byte[] bin = MakeBin(2, 0, raw, true);

            // boot=true must inflate the body and drop the bin header. The 208 bytes before it
            // hold one word with top nibble 0xC, repeated at word 51, and 0xFF pads to 2048. With
            // 300 raw bytes the image ends at 508, well inside one page.
            byte[] boot = ATMEL_Control.Convertwritedata(ATMELChipType.SupportOldPeemeccType, bin, true);
            byte[] other = ATMEL_Control.Convertwritedata(ATMELChipType.SupportOldPeemeccType, bin, false);

            Assert.Equal(2048, boot.Length);
            uint word = BitConverter.ToUInt32(boot, 0);
            Assert.Equal(0xCu, word >> 28);
            Assert.Equal(word, BitConverter.ToUInt32(boot, 51 * 4));
            Assert.Equal(raw, boot.Skip(52 * 4).Take(raw.Length).ToArray());
            Assert.Equal(0xFF, boot[boot.Length - 1]);
            // boot=false keeps the bin as it is and pads it to a whole number of 2048-byte pages.
            Assert.Equal(bin, other.Take(bin.Length).ToArray());
            Assert.Equal(0, other.Length % 2048);
        }

        [Fact]
        public void NandImageAddsBchSpareToEachWrittenPage()
        {
            // 4106 bytes need three 2048-byte pages, and each page gains a 64-byte spare: 3 × 2112
            // = 6336.
            byte[] raw = Enumerable.Repeat((byte)0xFF, 2 * 2048 + 10).ToArray();
            raw[5] = 0x12;
            string dst = Path.Combine(dir, "image.bin");

            Nandbch.CreateImage(Write("image.nopmecc", raw), dst);

            byte[] image = File.ReadAllBytes(dst);
            Assert.Equal(3 * (2048 + 64), image.Length);
            byte[] spare0 = image.Skip(2048).Take(64).ToArray();
            // Page 0 holds 0x12, so the last 28 spare bytes, from offset 36, carry parity rather
            // than 0xFF.
            Assert.NotEqual(Enumerable.Repeat((byte)0xFF, 28), spare0.Skip(36));
            // This checks the second page's spare and the 2048 bytes after it. Those pages hold
            // only 0xFF, the padding included, and must stay all 0xFF.
            Assert.All(image.Skip(2 * 2048 + 64).Take(2048 + 64), b => Assert.Equal(0xFF, b));
            // Each 512-byte sector gets its own parity: zeros give zeros, a one-bit change gives
            // a different parity, and parities add up as the data does (a linear code).
            byte[] a = new byte[512], b = new byte[512], ab = new byte[512];
            a[100] = 0x08;
            b[7] = 0x81;
            a.CopyTo(ab, 0);
            ab[7] = 0x81;
            // A zero sector gives seven zero parity bytes.
            Assert.Equal(new byte[7], Nandbch.Encode(new byte[512], 0, 512));
            Assert.NotEqual(new byte[7], Nandbch.Encode(a, 0, 512));
            // a and b set different bytes, so ab equals a XOR b, and its parity must equal the XOR
            // of their parities.
            byte[] sum = Nandbch.Encode(a, 0, 512).Zip(Nandbch.Encode(b, 0, 512), (x, y) => (byte)(x ^ y)).ToArray();
            Assert.Equal(sum, Nandbch.Encode(ab, 0, 512));
        }
    }
}
