/*
 * Holds a PDF boolean in PDFObject's shared Data slot, tagged PDFObjectType.Boolean, and parses it
 * from a window of a larger byte buffer. LoadDataFrom tests the null, true and false keywords in
 * that order, stores null, true or false, and throws with the window's text quoted if none
 * matches.
 */
namespace MELREMEX.Pdf.PageTextReaderForConversions
{
	//========================================================================================================
	public class PDFBoolean : PDFObject
	{
		//================================================================================================
		override public string ToString()
		{
			return Value.ToString();
		}

		/// Default constructor
		//--------------------------------------------------------------------------------------------
		public PDFBoolean()
		{
			// Data stays null until LoadDataFrom or the Value setter fills it.
			Data = null;
			PDFObjectType = PDFObjectType.Boolean;
		}

		/// Constructor.
		/// <param name="Value">Value set to this object.</param>
		//--------------------------------------------------------------------------------------------
		public PDFBoolean(bool Value)
			: base()
		{
			PDFObjectType = PDFObjectType.Boolean;
			Data = Value;
		}

		/// Value contained by this object.
		//--------------------------------------------------------------------------------------------
		public bool Value
		{
			// The unboxing cast throws while Data is null, as after the default constructor or
			// after loading the null keyword, and ToString reads through here too.
			get { return (bool)Data; }
			set { Data = value; }
		}

		//--------------------------------------------------------------------------------------------
		override public void LoadDataFrom(byte[] block, int Index, int Length)
		{
			// Rejects a null buffer and an empty window.
			if (block == null || Length < 1)
				throw new System.Exception("Block buffer invalid");

			// match null
			if (PDFConsts.HasByteArraySubarray(PDFConsts.NULL, 0, block, Index, Length))
			{
				// Tested before true and false, so a matching window leaves Data null rather than
				// a boolean.
				Data = null;
				return;
			}

			// match true
			if (PDFConsts.HasByteArraySubarray(PDFConsts.TRUE, 0, block, Index, Length))
			{
				Data = true;
				return;
			}

			// match false
			if (PDFConsts.HasByteArraySubarray(PDFConsts.FALSE, 0, block, Index, Length))
			{
				Data = false;
				return;
			}

			// not valid value
			throw new System.Exception("Invalid boolean value: [" + PDFUtils.GetString(block, Index, Length) + "]");
		}
	}
};
