/*
 * Byte-backed body key lock state, with UnLock as 1 and Lock as 2; zero is unnamed.
 */
namespace VALRIREX
{
    public enum CrBodyKeyLock : byte
    {
        CrBodyKey_UnLock = 1,   /**< UnLock*/
        CrBodyKey_Lock = 2,   /**< Lock*/
    }
}
