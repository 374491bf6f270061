using System.Runtime.InteropServices;

namespace VALRIREX
{
    /* OSD image meta information (marshalled as it is) */
    [StructLayout(LayoutKind.Sequential)]
    public struct CrOSDImageMetaInfo
    {
    }
}
