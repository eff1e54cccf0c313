using System.Text;

namespace MELREMEX.Pdf.PageTextReaderForConversions
{
    public class PDFUtils
    {
        /// <summary>
        /// The Length bytes of block that start at Index as a string, one char per byte.
        /// </summary>
        public static string GetString(byte[] block, int Index, int Length)
        {
            StringBuilder sb = new StringBuilder(Length);
            for (int i = 0; i < Length; i++)
            {
                sb.Append((char)block[Index + i]);
            }
            return sb.ToString();
        }
    }
}
