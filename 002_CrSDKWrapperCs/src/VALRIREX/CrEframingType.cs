/*
 * Byte-coded framing types with gaps: codes 4, 6 and 7 have no member, so casting them gives
 * unnamed values and Enum.IsDefined returns false.
 */
using System;
using System.Runtime.CompilerServices;

namespace VALRIREX
{
    public enum CrEframingType : Byte  // CrEframingType
    {
        CrEframingType_None = 0x01,
        CrEframingType_Auto= 0x02,
        CrEframingType_Single = 0x03,            
            
        CrEframingType_PTZ = 0x05,
        CrEframingType_HoldCurrentPosition = 0x08,

        CrEframingType_ForceZoomOut = 0x09
    }
}
