namespace MELREMEX.Pdf.PageTextReaderForConversions
{
    /// <summary>
    /// The keywords of the PDF syntax as bytes, and the search for them in a buffer.
    /// </summary>
    public class PDFConsts
    {
        public static readonly byte[] NULL = new byte[] { (byte)'n', (byte)'u', (byte)'l', (byte)'l' };
        public static readonly byte[] TRUE = new byte[] { (byte)'t', (byte)'r', (byte)'u', (byte)'e' };
        public static readonly byte[] FALSE = new byte[] { (byte)'f', (byte)'a', (byte)'l', (byte)'s', (byte)'e' };

        /// <summary>
        /// True when the bytes of sub from subIndex to its end stand inside the Length bytes of
        /// block that start at Index.
        /// </summary>
        public static bool HasByteArraySubarray(byte[] sub, int subIndex, byte[] block, int Index, int Length)
        {
            int subLength = sub.Length - subIndex;

            for (int start = Index; start + subLength <= Index + Length; start++)
            {
                int i = 0;
                while (i < subLength && block[start + i] == sub[subIndex + i])
                {
                    i++;
                }
                if (i == subLength)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
