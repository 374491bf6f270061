/*
 * Two UInt32 area-group codes, 1 and 2; zero is unnamed.
 */
using System;
using System.Runtime.CompilerServices;

namespace VALRIREX
{
    public enum CrEframingAreaGroup : UInt32    // CrEframingAreaGroup
    {
        CrEframingInputArea = 1,
        CrEframingOutputArea = 2
    }

}
