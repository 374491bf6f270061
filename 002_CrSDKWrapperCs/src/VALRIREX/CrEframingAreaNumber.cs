/*
 * Four UInt16 area numbers, 1 to 4, so each value equals its area's ordinal and 0 is unnamed.
 */
using System;
using System.Runtime.CompilerServices;

namespace VALRIREX
{
    public enum CrEframingAreaNumber : UInt16   // CrEframingAreaNumber
    {
        CrEframingArea1 = 1,
        CrEframingArea2 = 2,
        CrEframingArea3 = 3,
        CrEframingArea4 = 4
    }

}
