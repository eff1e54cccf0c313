/*
 * Checks the container and reference objects: arrays and dictionaries must become the Parent of
 * each item they take in and pass their Owner down to it. Dictionaries must treat string keys and
 * PDFName keys as the same key. Indirect objects must compare equal by their two constructor
 * values, so a freshly built one finds a loaded one in hashed collections.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace MELREMEX.Pdf.PageTextReaderForConversions.Tests
{
    public class ObjectTests
    {
        [Fact]
        public void ArraysHoldTheirItemsWithParentAndOwner()
        {
            PdfDocument document = new PdfDocument();
            PDFArray array = new PDFArray();
            // Owner is set before any item is added, so the asserts below expect the array to copy
            // its Owner onto each item as it is added or assigned.
            array.Owner = document;
            PDFNumeric one = new PDFNumeric(1);
            PDFNumeric two = new PDFNumeric(2);
            PDFNumeric three = new PDFNumeric(3);
            array.Add(one);
            array.Add(two);

            // Slot 1 held two; the replacement three must take the array as Parent and the
            // document as Owner, like one, which was added earlier.
            array[1] = three;
            Assert.Same(array, three.Parent);
            Assert.Same(document, three.Owner);
            Assert.Same(array, one.Parent);
            Assert.Same(document, one.Owner);

            List<PDFObject> items = new List<PDFObject>();
            foreach (PDFObject o in array)
            {
                items.Add(o);
            }
            // Enumeration yields items in slot order, with three standing where two was.
            Assert.Equal(new PDFObject[] { one, three }, items);

            // Removing by object returns true when the item is found and shifts later items down,
            // so three moves from slot 1 to slot 0; the int overload then removes by index.
            Assert.True(array.Remove(one));
            Assert.Same(three, array[0]);
            array.Remove(0);
            Assert.Equal(0, array.Count);
        }

        [Fact]
        public void SettingAnArraySlotPastItsEndThrows()
        {
            PDFArray array = new PDFArray();
            array.Add(new PDFNumeric(1));

            // Index 1 equals Count here, yet the setter does not append: it throws a plain
            // Exception and leaves Count at 1.
            Exception e = Assert.Throws<Exception>(() => array[1] = new PDFNumeric(2));
            Assert.Equal("Index 1 out of Array bounds", e.Message);
            Assert.Equal(1, array.Count);
        }

        [Fact]
        public void DictionariesFindValuesByStringOrName()
        {
            PdfDocument document = new PdfDocument();
            PDFDictionary dictionary = new PDFDictionary();
            dictionary.Owner = document;
            PDFNumeric size = new PDFNumeric(12);
            PDFBoolean open = new PDFBoolean(true);

            // A string key and a PDFName key reach the same entry, as the reads below cross them
            // over.
            dictionary["Size"] = size;
            dictionary[new PDFName("Open")] = open;

            Assert.Same(size, dictionary[new PDFName("Size")]);
            Assert.Same(open, dictionary["Open"]);
            Assert.Same(dictionary, size.Parent);
            Assert.Same(document, open.Owner);
            Assert.True(dictionary.ContainsKey(new PDFName("Size")));
            Assert.Null(dictionary["Missing"]);

            int count = 0;
            // The keys come back as PDFName even for the entry that was set with a string.
            foreach (KeyValuePair<object, PDFObject> entry in dictionary)
            {
                Assert.IsType<PDFName>(entry.Key);
                count++;
            }
            Assert.Equal(2, count);

            // Assigning null removes the entry instead of storing null, so ContainsKey turns false
            // while the other key stays.
            dictionary["Size"] = null;
            Assert.False(dictionary.ContainsKey("Size"));
            Assert.True(dictionary.ContainsKey("Open"));
        }

        [Fact]
        public void IndirectObjectsAreFoundByABareKey()
        {
            PDFIndirectObject loaded = new PDFIndirectObject(12, 0);
            PDFDictionary inner = new PDFDictionary();
            loaded.InnerPDFObject = inner;
            Assert.Same(loaded, inner.Parent);

            HashSet<PDFIndirectObject> set = new HashSet<PDFIndirectObject>();
            set.Add(loaded);
            Dictionary<PDFIndirectObject, string> byObject = new Dictionary<PDFIndirectObject, string>();
            byObject.Add(loaded, "catalog");

            // Equality and hash code come from both constructor values: (12, 0) matches the loaded
            // object, while (12, 1) does not.
            Assert.Contains(new PDFIndirectObject(12, 0), set);
            Assert.DoesNotContain(new PDFIndirectObject(12, 1), set);
            Assert.Equal("catalog", byObject[new PDFIndirectObject(12, 0)]);
        }
    }
}
