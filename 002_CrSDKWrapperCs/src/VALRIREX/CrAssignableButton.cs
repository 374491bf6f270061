namespace VALRIREX
{
    /// <summary>
    /// Declared ushort, while CrAWB holds the same Up 1 and Down 2 pair in a byte.
    /// </summary>
    public enum CrAssignableButton : ushort
    {
        CrAssignableButton_Up = 1,          /*!< Up operation */
        CrAssignableButton_Down = 2,          /*!< Down operation */
    }
}
