using System.Collections.Generic;

namespace VALRIREX
{
	/* Eframing information */
	public class CrEframingInfo
	{
		public uint horizontal_denominator;
		public uint vertical_denominator;
		public CrEframingType eframingType;

		private Dictionary<uint, CrEframingRectangle> _inputInfos = new Dictionary<uint, CrEframingRectangle>();

		/* Input area of each area number (up to 4 are sent) */
		public Dictionary<uint, CrEframingRectangle> GetInputInfos()
		{
			// Returns the live dictionary, not a copy, so a caller that adds or removes entries
			// changes this object.
			return _inputInfos;
		}
	}

}
