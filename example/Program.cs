using System;
using System.IO;
using MELREMEX.Pdf.PageTextReaderForConversions;

namespace MELREMEX.Pdf.PageTextReaderForConversions.Example
{
    /// <summary>
    /// Reads a file as a stream's raw data, decodes it as /Filter /FlateDecode and prints the text.
    /// </summary>
    public class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("usage: dotnet run --project example -- FILE (zlib-compressed stream data)");
                return 1;
            }

            byte[] raw = File.ReadAllBytes(args[0]);

            PDFStream stream = new PDFStream();
            stream.Properties["Filter"] = new PDFName("FlateDecode");
            stream.LoadDataFrom(raw, 0, raw.Length);

            byte[] decoded = stream.DataStream.ToArray();
            Console.WriteLine(PDFUtils.GetString(decoded, 0, decoded.Length));
            return 0;
        }
    }
}
