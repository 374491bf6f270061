/*
 * Byte-backed settings save or read state, with Idle as 0 and Reading as 1.
 */
namespace VALRIREX
{
    public enum CrCameraSettingSaveReadState : byte
    {
        CrCameraSettingSaveReadState_Idle = 0,
        CrCameraSettingSaveReadState_Reading = 1,
    }
}
