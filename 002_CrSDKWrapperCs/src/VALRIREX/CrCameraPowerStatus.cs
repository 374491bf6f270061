/*
 * Byte-backed camera power state numbered 1 to 5. Off, Standby and PowerOn are steady states; 4
 * and 5 mark the transitions between PowerOn and Standby.
 */
namespace VALRIREX
{
    public enum CrCameraPowerStatus : byte
    {
        CrCameraPowerStatus_Off = 1,
        CrCameraPowerStatus_Standby = 2,
        CrCameraPowerStatus_PowerOn = 3,
        CrCameraPowerStatus_TransitioningFromPowerOnToStandby = 4,
        CrCameraPowerStatus_TransitioningFromStandbyToPowerOn = 5,
    }
}
