namespace VALRIREX
{
    /// <summary>
    /// Up is 1 and Down is 2 here, while CrCommandParam uses 0 for Up.
    /// </summary>
    public enum CrAWB : byte
    {
        CrAWB_Up = 1,   /*!< Up operation */
        CrAWB_Down = 2,   /*!< Down operation */
    }
}
