/*
 * Represents a numbered indirect object: an object number and a generation number identify it, and
 * InnerPDFObject holds the object it wraps in Data. Equality and hashing use only the two numbers,
 * so instances with the same pair match as keys whatever they contain.
 */
using System;

namespace MELREMEX.Pdf.PageTextReaderForConversions
{
    public class PDFIndirectObject : PDFObject
    {

        #region PDFObject Members

        private int objectNumber;
        private int generationNumber;

        public int ObjectNumber
        {
            get
            {
                return objectNumber;
            }
        }

        public int GenerationNumber
        {
            get
            {
                return generationNumber;
            }
        }

        public override int GetHashCode()
        {
            // Equal pairs give equal strings and so equal hashes; the space keeps 1 and 23 apart
            // from 12 and 3, giving "1 23" and "12 3".
            return (ObjectNumber.ToString() + ' ' + GenerationNumber.ToString()).GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (!(obj is PDFIndirectObject))
            {
                return false;
            }

            return ObjectNumber == ((PDFIndirectObject)obj).ObjectNumber && GenerationNumber == ((PDFIndirectObject)obj).GenerationNumber;
        }

        #endregion


        public PDFIndirectObject()
            : base()
        {
            Data = null;
            // The pair has no setters, so it is fixed at construction; this form leaves it at 0
            // and 0.
            objectNumber = 0;
            generationNumber = 0;
            PDFObjectType = PDFObjectType.IndirectObject;
        }

        public PDFIndirectObject(int ObjectNumber, int GenerationNumber)
            : base()
        {
            Data = null;
            objectNumber = ObjectNumber;
            generationNumber = GenerationNumber;
            PDFObjectType = PDFObjectType.IndirectObject;
        }

        public PDFObject InnerPDFObject
        {
            get
            {
                return (PDFObject)Data;
            }
            set
            {
                // The wrapped object takes this wrapper as Parent and its Owner before it is
                // stored.
                value.Parent = this;
                value.Owner = Owner;
                Data = value;
            }
        }

        public override void LoadDataFrom(byte[] block, int Index, int Length)
        {
            // this should be done by document loader
            throw new Exception("Invalid call");
        }
    }

}
