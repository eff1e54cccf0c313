using System;
using System.Collections.Generic;

namespace MELREMEX.Pdf.PageTextReaderForConversions
{
    /// <summary>
    /// Called for each text run found while reading a page, with the current text matrix and font
    /// metrics.
    /// </summary>
    public delegate void ProcessPageEvent(System.Drawing.Drawing2D.Matrix TextMatrix, double FontSize, double FontWidth, bool IsData, string Text);

    public delegate void ProcessPageXEvent(float X, float Y);


    public enum PDFObjectType
    {
        Boolean,
        Numeric,
        HexData,
        String,
        Name,
        Array,
        Dictionary,
        Null,
        IndirectObject,
        Reference,
        Stream,
        Unknown
    }



}
