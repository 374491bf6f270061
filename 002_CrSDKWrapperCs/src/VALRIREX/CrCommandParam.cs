namespace VALRIREX
{
    /// <summary>
    /// Counted from 0 (Up 0, Down 1), one less than CrButtonParam's Up 1 and Down 2.
    /// </summary>
    public enum CrCommandParam : ushort
    {
        CrCommandParam_Up = 0,      /* Up operation   */
        CrCommandParam_Down = 1,      /* Down operation */
    }
}
