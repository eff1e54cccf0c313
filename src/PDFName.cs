/*
 * Represents a PDF name, keeping its text as a string in Data. LoadDataFrom decodes raw bytes into
 * that text, turning each # escape into one character. The equality members let a PDFName match
 * another PDFName or a plain string with the same text, which PDFDictionary relies on for string
 * lookups.
 */
using System;
using System.Text;

namespace MELREMEX.Pdf.PageTextReaderForConversions
{
    public class PDFName : PDFObject
    {

        #region PDFObject Members

        public override int GetHashCode()
        {
            // A name with no text hashes to 0, and Equals returns false for it even against
            // another name with no text.
            if (Data == null)
            {
                return 0;
            }
            return ((string)Data).GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (Data == null || obj == null)
            {
                return false;
            }
            // Comparison is ordinal string equality, so names differing only in case differ.
            if (!(obj is string) && !(obj is PDFName))
            {
                return false;
            }
            if (obj is string)
            {
                return ((string)Data).Equals(obj);
            }
            return ((string)Data).Equals(((PDFName)obj).Data);
        }

        public override string ToString()
        {
            return ((string)Data).ToString();
        }

        public PDFName()
            : base()
        {
            Data = null;
            PDFObjectType = PDFObjectType.Name;
        }

        public PDFName(string Value)
            : base()
        {
            PDFObjectType = PDFObjectType.Name;
            Data = Value;
        }

        public string Value
        {
            get
            {
                return (string)Data;
            }
            set
            {
                Data = value;
            }
        }

        public override void LoadDataFrom(byte[] block, int Index, int Length)
        {
            // Loads Name's Unicode string off the input array data.
            // NAMEs object are sequence of unicode chars preceded by slash mark (/), eg /name23
            // The (#) char is followed by two hex digits that give a char, eg /A#2Binteger is A+integer (2Bh = '+')

            if (block == null)
            {
                // A null block leaves the name without text rather than throwing.
                Data = null;
                return;
            }

            string s = "";
            for (int i = 0; i < Length; i++)
            {
                if (block[Index + i] != '#')
                {
                    // Each byte becomes the char with the same code.
                    s += (char)block[Index + i];
                }
                else
                {
                    // Both hex digits must lie inside Length: in a 3-byte block "a#4" the # is at
                    // i = 1, and 1 + 2 = 3 is not below 3, so it throws.
                    if (i + 2 >= Length)
                    {
                        throw new Exception("Name format is not valid, two hexadecimal characters expected after # character, but EOS found: [" +
                            PDFUtils.GetString(block, Index, Length) + "]");
                    }
                    // Convert.ToByte with base 16 accepts the 0x prefix, so "#41" becomes "0x41"
                    // and yields 'A'; bad digits throw and are reported with the whole name.
                    string h = "0x";
                    h += (char)block[Index + i + 1];
                    h += (char)block[Index + i + 2];
                    // Skipping the two digits keeps the loop from reading them again as plain
                    // characters.
                    i += 2;
                    try
                    {
                        s += (char)Convert.ToByte(h, 16);
                    }
                    catch
                    {
                        throw new Exception("Error in name format, two hexadecimal chars expected after # character: [" +
                            PDFUtils.GetString(block, Index, Length) + "]");
                    }
                }
            }
            Data = s;
        }

        #endregion


        static char[] specialChars = new char[] { '#', '\\', '(', ')', '\n', '\r', '\t', '\b', '\f', '<', '>', '[', ']', '{', '}', '/', '%' };


    }
}
