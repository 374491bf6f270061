namespace VALRIREX
{
	/* Display string list element (displayString: UTF-8, displayStringSize: with the terminator) */
	public class CrDisplayStringListInfo
	{
		public CrDataType dataType;
		public CrDisplayStringType listType;
		public ulong value;
		/// <summary>
		/// For the text "ISO" the size is 4: three bytes plus the terminator. So decode
		/// displayStringSize - 1 bytes.
		/// </summary>
		public uint displayStringSize;
		public byte[] displayString;
	}

}
