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

    /// <summary>
    /// The base of every PDF object: Data holds the value each kind stores, Parent the object
    /// that holds this one and Owner the document it belongs to.
    /// </summary>
    public abstract class PDFObject
    {
        private object data;
        private PDFObjectType pdfObjectType;
        private PDFObject parent;
        protected PdfDocument owner;

        public object Data
        {
            get
            {
                return data;
            }
            set
            {
                data = value;
            }
        }

        public PDFObjectType PDFObjectType
        {
            get
            {
                return pdfObjectType;
            }
            set
            {
                pdfObjectType = value;
            }
        }

        public PDFObject Parent
        {
            get
            {
                return parent;
            }
            set
            {
                parent = value;
            }
        }

        public virtual PdfDocument Owner
        {
            get
            {
                return owner;
            }
            set
            {
                owner = value;
            }
        }

        /// <summary>
        /// Loads the object from the Length bytes of block that start at Index.
        /// </summary>
        public abstract void LoadDataFrom(byte[] block, int Index, int Length);
    }


}
