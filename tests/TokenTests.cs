/*
 * Checks that tokens load from a window, an offset and a length, inside a shared buffer: booleans
 * and null, numbers parsed with a dot whatever the current culture, and names with #xx hex
 * escapes. It also checks the exception messages for malformed input. At finds each token by its
 * first position in Buffer.
 */
using System;
using System.Globalization;
using System.Text;
using Xunit;

namespace MELREMEX.Pdf.PageTextReaderForConversions.Tests
{
    public class TokenTests
    {
        // A dictionary's text, whose tokens the loader hands on as windows inside it.
        private static readonly byte[] Buffer = Encoding.ASCII.GetBytes("<< /Open true /Size 12 /Shown false /Next null /Scale -3.25 >>");

        private static int At(string token)
        {
            // The first match is taken; each token looked up appears once in Buffer, and "12"
            // first appears after /Size.
            return Encoding.ASCII.GetString(Buffer).IndexOf(token);
        }

        [Fact]
        public void BooleansAndNullLoadFromAWindowInsideABuffer()
        {
            PDFBoolean b = new PDFBoolean();
            // The window of 4 covers just "true", so the loader must not read the bytes after it.
            b.LoadDataFrom(Buffer, At("true"), 4);
            Assert.True(b.Value);
            Assert.Equal("True", b.ToString());

            b.LoadDataFrom(Buffer, At("false"), 5);
            Assert.False(b.Value);

            // The null keyword loads without error and leaves Data null.
            b.LoadDataFrom(Buffer, At("null"), 4);
            Assert.Null(b.Data);
        }

        [Fact]
        public void AWordThatIsNoBooleanOrAnEmptyWindowThrows()
        {
            PDFBoolean b = new PDFBoolean();
            // A word other than a boolean keyword throws, and the message quotes the window's text
            // in brackets.
            Exception e = Assert.Throws<Exception>(() => b.LoadDataFrom(Buffer, At("Open"), 4));
            Assert.Equal("Invalid boolean value: [Open]", e.Message);

            // An empty window throws "Block buffer invalid".
            e = Assert.Throws<Exception>(() => b.LoadDataFrom(Buffer, At("true"), 0));
            Assert.Equal("Block buffer invalid", e.Message);
        }

        [Fact]
        public void NumbersLoadFromAWindowWithTheDotWhateverTheCulture()
        {
            CultureInfo before = CultureInfo.CurrentCulture;
            // de-DE uses a comma as the decimal separator, so a culture-dependent parse would
            // misread "-3.25"; the finally block restores the culture for the other tests.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                PDFNumeric n = new PDFNumeric();
                // The integer text "12" loads as the double 12.0.
                n.LoadDataFrom(Buffer, At("12"), 2);
                Assert.Equal(12.0, n.Value);

                n.LoadDataFrom(Buffer, At("-3.25"), 5);
                Assert.Equal(-3.25, n.Value);
            }
            finally
            {
                CultureInfo.CurrentCulture = before;
            }
        }

        [Fact]
        public void TextThatIsNoNumberThrows()
        {
            PDFNumeric n = new PDFNumeric();
            Exception e = Assert.Throws<Exception>(() => n.LoadDataFrom(Buffer, At("Size"), 4));
            Assert.Equal("Invalid floating point value: [Size]", e.Message);
        }

        [Fact]
        public void NamesDecodeHexEscapesAndEqualTheirString()
        {
            byte[] block = Encoding.ASCII.GetBytes("/Type /A#2Binteger >>");
            PDFName name = new PDFName();
            // Offset 7 skips "/Type /", and length 11 covers "A#2Binteger", in which #2B becomes
            // '+'.
            name.LoadDataFrom(block, 7, 11);

            Assert.Equal("A+integer", name.Value);
            // A name equals its string and shares its hash code, so the two can stand for each
            // other in hashed lookups.
            Assert.True(name.Equals("A+integer"));
            Assert.Equal(new PDFName("A+integer"), name);
            Assert.Equal("A+integer".GetHashCode(), name.GetHashCode());
        }

        [Fact]
        public void ANameWithAShortOrNonHexEscapeThrows()
        {
            byte[] block = Encoding.ASCII.GetBytes("/A#4 /B#G1c");
            PDFName name = new PDFName();

            // The window "A#4" ends one char after the #, so the escape is short; only the start
            // of the message is checked.
            Exception e = Assert.Throws<Exception>(() => name.LoadDataFrom(block, 1, 3));
            Assert.StartsWith("Name format is not valid", e.Message);

            // Offset 6 and length 5 select "B#G1c", whose G is not a hex digit.
            e = Assert.Throws<Exception>(() => name.LoadDataFrom(block, 6, 5));
            Assert.Equal("Error in name format, two hexadecimal chars expected after # character: [B#G1c]", e.Message);
        }
    }
}
