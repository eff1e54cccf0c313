using System.IO;
using System.IO.Compression;

namespace MELREMEX.Pdf.PageTextReaderForConversions
{
    /// <summary>
    /// One entry of a stream's /Filter list: decodes the input from its position into output.
    /// </summary>
    public abstract class PDFFilter
    {
        public abstract void DeCompress(Stream input, Stream output);
    }

    /// <summary>
    /// FlateDecode: the data is zlib (RFC 1950) compressed.
    /// </summary>
    public class PDFFilter_FlateDecode : PDFFilter
    {
        public override void DeCompress(Stream input, Stream output)
        {
            using (ZLibStream zlib = new ZLibStream(input, CompressionMode.Decompress, true))
            {
                zlib.CopyTo(output);
            }
        }
    }

    /// <summary>
    /// A filter this library does not decode: the bytes are copied as they are.
    /// </summary>
    public class PDFFilter_Unknown : PDFFilter
    {
        public override void DeCompress(Stream input, Stream output)
        {
            input.CopyTo(output);
        }
    }
}
