namespace VALRIREX
{
    public enum CrCameraObjectIdType : uint
    {
        CAMERAOBJECTID_TYPE_USB = 0x0,  /* USB type */
        CAMERAOBJECTID_TYPE_IP = 0x2,   /* IP type */
    }
}
