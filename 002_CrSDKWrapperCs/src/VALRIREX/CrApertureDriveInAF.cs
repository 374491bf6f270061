/*
 * Aperture drive modes during AF as bytes, numbered 1 to 3 with Standard first.
 */
namespace VALRIREX
{
    public enum CrApertureDriveInAF : byte
    {
        CrApertureDriveInAF_Standard = 1,
        CrApertureDriveInAF_FocusPriority = 2,
        CrApertureDriveInAF_SilentPriority = 3,
    }
}
