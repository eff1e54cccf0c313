/*
 * Holds a PDF number as a double in PDFObject's Data slot, tagged PDFObjectType.Numeric, and
 * parses it from a window of a larger byte buffer. LoadDataFrom turns the window into text and
 * converts it with invariant culture, and any conversion failure is rethrown as one exception
 * quoting that text.
 */
using System;
using System.Globalization;

namespace MELREMEX.Pdf.PageTextReaderForConversions
{
	//========================================================================================================
	public class PDFNumeric : PDFObject
	{
		//================================================================================================
		override public string ToString()
		{
			return Value.ToString();
		}

		/// Default constructor
		//--------------------------------------------------------------------------------------------
		public PDFNumeric()
		{
			Data = null;
			PDFObjectType = PDFObjectType.Numeric;
		}

		/// Constructor.
		/// <param name="Value">Value set to this object.</param>
		//--------------------------------------------------------------------------------------------
		public PDFNumeric(double Value) : base()
		{
			PDFObjectType = PDFObjectType.Numeric;
			Data = Value;
		}

		/// Value contained by this object.
		//--------------------------------------------------------------------------------------------
		public double Value
		{
			get { return (double)Data; }
			set { Data = value; }
		}

		//--------------------------------------------------------------------------------------------
		override public void LoadDataFrom(byte[] block, int Index, int Length)
		{
			if (block == null || Length < 1)
				throw new System.Exception("Block buffer invalid");

			try
			{
				// Invariant culture makes the dot the decimal separator on every machine, so the
				// window "-0.25" gives -0.25.
				Data = Convert.ToDouble(PDFUtils.GetString(block, Index, Length), CultureInfo.InvariantCulture);
			}
			catch
			{
				// Replaces whatever the conversion threw, so callers get one exception type whose
				// message shows the rejected text.
				throw new System.Exception("Invalid floating point value: [" + PDFUtils.GetString(block, Index, Length) + "]");
			}
		}
	}
};
