/*
 * Checks that PDFStream decodes its raw data through the filters named in its /Filter property: a
 * single FlateDecode, an array applied in order, and an unknown name that copies the bytes
 * unchanged. Each case goes through Load, which places the data inside a larger buffer, so the
 * stream must read only its window.
 */
using System.IO;
using System.IO.Compression;
using System.Text;
using Xunit;

namespace MELREMEX.Pdf.PageTextReaderForConversions.Tests
{
    public class StreamTests
    {
        private const string Text = "BT /F1 12 Tf (Hello) Tj ET";

        private static byte[] Compress(byte[] data)
        {
            MemoryStream output = new MemoryStream();
            // Disposing the zlib stream writes the last block and checksum, so ToArray runs only
            // after the using ends; ToArray still works on the closed MemoryStream.
            using (ZLibStream zlib = new ZLibStream(output, CompressionLevel.Optimal))
            {
                zlib.Write(data, 0, data.Length);
            }
            return output.ToArray();
        }

        // The raw data stands between other bytes, as in a file.
        private static byte[] InFile(byte[] data)
        {
            // 14 is the 7 bytes of "stream\n" plus the 7 of "\nendstr"; for 10 bytes of data the
            // block is 24 long, with the data at 7 to 16.
            byte[] block = new byte[data.Length + 14];
            Encoding.ASCII.GetBytes("stream\n").CopyTo(block, 0);
            data.CopyTo(block, 7);
            Encoding.ASCII.GetBytes("\nendstr").CopyTo(block, 7 + data.Length);
            return block;
        }

        private static string Load(PDFStream stream, byte[] data)
        {
            // Offset 7 and data.Length select the data alone; reading past the window would feed
            // the trailing text into the decoder.
            stream.LoadDataFrom(InFile(data), 7, data.Length);
            return Encoding.ASCII.GetString(stream.DataStream.ToArray());
        }

        [Fact]
        public void AFlateDecodeStreamInflatesItsData()
        {
            PDFStream stream = new PDFStream();
            stream.Properties["Filter"] = new PDFName("FlateDecode");
            PdfDocument document = new PdfDocument();
            stream.Owner = document;

            Assert.Equal(Text, Load(stream, Compress(Encoding.ASCII.GetBytes(Text))));
            // The Properties dictionary is expected to carry the stream's Owner.
            Assert.Same(document, stream.Properties.Owner);
        }

        [Fact]
        public void AFilterArrayIsAppliedInOrder()
        {
            PDFStream stream = new PDFStream();
            PDFArray filters = new PDFArray();
            filters.Add(new PDFName("FlateDecode"));
            filters.Add(new PDFName("FlateDecode"));
            stream.Properties["Filter"] = filters;

            // The text is compressed twice, so each FlateDecode entry must undo one layer in list
            // order.
            Assert.Equal(Text, Load(stream, Compress(Compress(Encoding.ASCII.GetBytes(Text)))));
        }

        [Fact]
        public void AnUnknownFilterLeavesTheBytesAsTheyAre()
        {
            PDFStream stream = new PDFStream();
            stream.Properties["Filter"] = new PDFName("ASCIIHexDecode");

            Assert.Equal("48656C6C6F>", Load(stream, Encoding.ASCII.GetBytes("48656C6C6F>")));
        }
    }
}
