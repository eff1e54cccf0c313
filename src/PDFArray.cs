/*
 * Holds an ordered list of PDF objects in the base Data slot, as a List of PDFObject that each
 * member casts back on access. Items join through Add or the indexer, which make the array their
 * Parent and copy its current Owner. LoadDataFrom refuses to parse, so the array is filled item by
 * item.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace MELREMEX.Pdf.PageTextReaderForConversions
{
    public class PDFArray : PDFObject, IEnumerable
    {
        #region IEnumerable Members

        /// <summary>
        /// Enumerates the items in list order, so foreach yields PDFObject values.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return ((List<PDFObject>)Data).GetEnumerator();
        }

        #endregion

        public PDFArray()
            : base()
        {
            Data = new List<PDFObject>();
            PDFObjectType = PDFObjectType.Array;
        }

        public int Count
        {
            get
            {
                return ((List<PDFObject>)Data).Count;
            }
        }

        public PDFObject this[int index]
        {
            get
            {
                return ((List<PDFObject>)Data)[index];
            }
            set
            {
                List<PDFObject> al = ((List<PDFObject>)Data);
                // Replacement is allowed only at an existing position; Add is the way to grow the
                // array.
                if (index < 0 || index >= al.Count)
                {
                    throw new Exception("Index " + index.ToString() + " out of Array bounds");
                }
                // The Owner copied here is the array's owner at this moment; a later Owner change
                // on the array does not reach items already stored.
                value.Parent = this;
                value.Owner = this.Owner;
                al[index] = value;
            }
        }

        public void Add(PDFObject obj)
        {
            obj.Parent = this;
            obj.Owner = Owner;
            ((List<PDFObject>)Data).Add(obj);
        }

        public bool Remove(PDFObject obj)
        {
            return ((List<PDFObject>)Data).Remove(obj);
        }

        public void Remove(int index)
        {
            ((List<PDFObject>)Data).RemoveAt(index);
        }

        public override void LoadDataFrom(byte[] block, int Index, int Length)
        {
            // this should be done by document loader
            throw new Exception("Cannot load data for Array objects. List must be filled by document loader manually");
        }

    }
}
