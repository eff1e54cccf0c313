/*
 * Represents a PDF stream: a Properties dictionary describing it and the decoded bytes exposed as
 * DataStream. LoadDataFrom copies the raw bytes and runs them through the filters named by the
 * dictionary's Filter entry, so Properties must be filled before loading. Owner changes are passed
 * on to the dictionary.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace MELREMEX.Pdf.PageTextReaderForConversions
{
    public class PDFStream : PDFObject
    {

        private PDFDictionary properties;
        private MemoryStream uncompressedData;


        #region Properties

        public override PdfDocument Owner
        {
            get
            {
                return owner;
            }
            set
            {
                owner = value;
                // A null owner is not passed on, so the dictionary keeps its previous Owner.
                if (owner != null) properties.Owner = owner;
            }
        }

        public PDFDictionary Properties
        {
            get
            {
                return properties;
            }
            set
            {
                properties = value;
                properties.Owner = Owner;
                properties.Parent = this;
            }
        }

        #endregion

        #region MemberFunctions


        public MemoryStream DataStream
        {
            get
            {
                return uncompressedData;
            }
        }

        #endregion

        #region FilterClasses

        /// <summary>
        /// Only FlateDecode has its own filter; any other name gets PDFFilter_Unknown.
        /// </summary>
        private PDFFilter GetFilter(PDFName pd)
        {
            switch (pd.Value)
            {
                case "FlateDecode":
                    return new PDFFilter_FlateDecode();
                default:
                    return new PDFFilter_Unknown();
            }
        }

        private List<PDFFilter> GetFilterList()
        {
            List<PDFFilter> Filters = new List<PDFFilter>();

            PDFObject filterO = Properties["Filter"];

            if (filterO != null)
            {
                // Filter may be one name or an array of names, applied in listed order; an entry
                // that is not a PDFName fails the cast.
                if (filterO is PDFArray)
                {
                    foreach(PDFObject ao in (PDFArray)filterO)
                    {
                        Filters.Add(GetFilter((PDFName)ao));
                    }
                }
                else
                {
                    Filters.Add(GetFilter((PDFName)filterO));
                }
            }

            return Filters;
        }




        #endregion




        public PDFStream()
        {
            properties = new PDFDictionary();
            properties.Parent = this;
            // DataStream is an empty stream, not null, before loading.
            uncompressedData = new MemoryStream();
            PDFObjectType = PDFObjectType.Stream;
        }

        public override void LoadDataFrom(byte[] block, int Index, int Length)
        {
            if (block == null)
            {
                throw new Exception("Block buffer is null");
            }

            // copy raw data
            MemoryStream temp = new MemoryStream();
            // With no Filter entry this copy itself becomes DataStream, its Position left after
            // the last written byte.
            temp.Write(block, Index, Length);

            // get filter list
            List<PDFFilter> filters = GetFilterList();

            // uncompress everything 
            foreach (PDFFilter af in filters)
            {
                MemoryStream newStream = new MemoryStream();
                // Each filter reads its input from the start, and its output feeds the next
                // filter.
                temp.Position = 0;
                af.DeCompress(temp, newStream);
                temp = newStream;
            }

            // save to data
            uncompressedData = temp;
        }
    }
}
