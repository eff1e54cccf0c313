namespace MELREMEX.Pdf.PageTextReaderForConversions
{
    /// <summary>
    /// The document an object belongs to, handed down as Owner; the document loader fills it.
    /// </summary>
    public class PdfDocument
    {
    }
}
