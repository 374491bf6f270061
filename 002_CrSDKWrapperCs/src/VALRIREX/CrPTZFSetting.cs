/*
 * Managed form of Lib.CWPTZFSetting, holding the same pan and tilt types.
 */
namespace VALRIREX
{
	/* PTZF setting */
	public class CrPTZFSetting
	{
		public CrDrivePanSetting pan;
		public CrDriveTiltSetting tilt;
	}

}
