// Stand-in for the vendor library ImageHandle.dll: only IsCCITT4Image, which BLL's image check
// calls, reading the compression tag of the TIFF file itself.
using System;
using System.IO;

namespace ImageHandle
{
    public class clsImageHandle
    {
        /// <summary>
        /// True when the first image of the TIFF file is compressed with CCITT Group 4
        /// (tag 259 Compression = 4); false for any other compression or a file that is no TIFF.
        /// </summary>
        public static bool IsCCITT4Image(string path)
        {
            byte[] b = File.ReadAllBytes(path);
            if (b.Length < 8) return false;
            bool little;
            if (b[0] == 'I' && b[1] == 'I') little = true;
            else if (b[0] == 'M' && b[1] == 'M') little = false;
            else return false;
            if (Read(b, 2, 2, little) != 42) return false;
            long ifd = Read(b, 4, 4, little);
            if (ifd + 2 > b.Length) return false;
            long count = Read(b, (int)ifd, 2, little);
            for (int i = 0; i < count; i++)
            {
                int entry = (int)ifd + 2 + i * 12;
                if (entry + 12 > b.Length) return false;
                if (Read(b, entry, 2, little) == 259)
                {
                    // A SHORT value sits in the first two bytes of the value field.
                    int size = Read(b, entry + 2, 2, little) == 3 ? 2 : 4;
                    return Read(b, entry + 8, size, little) == 4;
                }
            }
            return false;
        }

        private static long Read(byte[] b, int offset, int size, bool little)
        {
            long v = 0;
            for (int i = 0; i < size; i++)
                v |= (long)b[offset + i] << (8 * (little ? i : size - 1 - i));
            return v;
        }
    }
}
