/*
 * Maps PDF names to PDF objects in a Dictionary keyed by object, so one table serves both string
 * and PDFName lookups. String lookups match because a stored PDFName hashes like its text and its
 * Equals accepts a plain string. Reads of a missing key return null, and each value stored through
 * a setter gets this dictionary as Parent and its Owner. LoadDataFrom refuses to parse, so entries
 * are added through the setters.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace MELREMEX.Pdf.PageTextReaderForConversions
{
    public class PDFDictionary : PDFObject, IEnumerable
    {

        public PDFDictionary()
            : base()
        {
            Data = new Dictionary<object, PDFObject>();
            PDFObjectType = PDFObjectType.Dictionary;
        }

        public IEnumerator GetEnumerator()
        {
            return ((Dictionary<object, PDFObject>)Data).GetEnumerator();
        }

        public bool ContainsKey(string KeyName)
        {
            return ((Dictionary<object, PDFObject>)Data).ContainsKey(KeyName);
        }

        public bool ContainsKey(PDFName KeyName)
        {
            return ((Dictionary<object, PDFObject>)Data).ContainsKey(KeyName);
        }

        public PDFObject this[string KeyName]
        {
            get
            {
                Dictionary<object, PDFObject> d = (Dictionary<object, PDFObject>)Data;

                // Checking first turns a missing key into null instead of a KeyNotFoundException.
                if (d.ContainsKey(KeyName))
                {
                    return d[KeyName];
                }
                return null;
            }
            set
            {
                Dictionary<object, PDFObject> d = (Dictionary<object, PDFObject>)Data;

                // Assigning null removes the entry, or does nothing if the key is absent.
                if (value == null)
                {
                    if (d.ContainsKey(KeyName))
                    {
                        d.Remove(KeyName);
                    }
                    return;
                }

                value.Parent = this;
                value.Owner = Owner;

                if (d.ContainsKey(KeyName))
                {
                    d[KeyName] = value;
                }
                else
                {
                    // New keys are wrapped in a PDFName sharing this dictionary's Owner and
                    // Parent, so keys added by string are still stored as PDFName.
                    PDFName newname = new PDFName(KeyName);
                    newname.Owner = Owner;
                    newname.Parent = this;

                    d.Add(newname, value);
                }
            }
        }

        public PDFObject this[PDFName KeyName]
        {
            get
            {
                Dictionary<object, PDFObject> d = (Dictionary<object, PDFObject>)Data;

                if (d.ContainsKey(KeyName))
                {
                    return d[KeyName];
                }
                return null;
            }
            set
            {
                Dictionary<object, PDFObject> d = (Dictionary<object, PDFObject>)Data;
                try
                {
                    value.Parent = this;
                    value.Owner = Owner;

                    // Replaces an existing entry or adds a new one under the given PDFName.
                    d[KeyName] = value;
                }
                catch
                {
                    throw new Exception("Name [" + KeyName.Value + "] not found");
                }
            }
        }

        public override void LoadDataFrom(byte[] block, int Index, int Length)
        {
            // this should be done by document loader
            throw new Exception("Cannot load data for Dictionary objects. List must be filled by document loader manually");
        }
    }
}
