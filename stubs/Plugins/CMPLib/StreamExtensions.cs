// Stand-in for the maker's helper library (CMPLib): stream, byte and number helpers that the
// report tools call as extension methods.
using System;
using System.Globalization;
using System.IO;
using System.IO.Compression;

namespace CMPLib
{
    public static class StreamExtensions
    {
        // Unpacks GZip data from the stream's position into the destination.
        public static void ExtDecompressToGZip(this Stream source, Stream destination)
        {
            using (GZipStream gz = new GZipStream(source, CompressionMode.Decompress, true))
            {
                gz.CopyTo(destination);
            }
        }

        // The rest of the stream from its position.
        public static byte[] ToArray(this Stream stream)
        {
            MemoryStream ms = new MemoryStream();
            stream.CopyTo(ms);
            return ms.ToArray();
        }

        // The first four bytes as a little-endian int.
        public static int ParseToInt(this byte[] bytes)
        {
            return BitConverter.ToInt32(bytes, 0);
        }

        // A whole number, or 0 when the text is not one.
        public static int ParseToInt(this string s)
        {
            int v;
            return int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out v) ? v : 0;
        }

        // A byte count in kilobytes, e.g. 1536 gives "1.50KB".
        public static string ToKB(this long bytes)
        {
            return (bytes / 1024.0).ToString("0.00", CultureInfo.InvariantCulture) + "KB";
        }

        public static bool IsNullOrEmpty(this string s)
        {
            return string.IsNullOrEmpty(s);
        }

        // Reads the number that ends the text: "Report_12" gives 12. False when it ends in no digit.
        public static bool TryGetSurfixNum(this string s, out int num)
        {
            num = 0;
            int i = s == null ? 0 : s.Length;
            while (i > 0 && char.IsDigit(s[i - 1]))
            {
                i--;
            }
            return s != null && i < s.Length && int.TryParse(s.Substring(i), NumberStyles.None, CultureInfo.InvariantCulture, out num);
        }
    }
}

// The namespace exists for the callers' using lines; they use none of its types here.
namespace CDealBase.ConstDefines
{
    internal static class NamespaceMarker
    {
    }
}
