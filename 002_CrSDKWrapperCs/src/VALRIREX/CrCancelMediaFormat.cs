namespace VALRIREX
{
    /// <summary>
    /// Disable is 0 and Enable is 1, held in a byte.
    /// </summary>
    public enum CrCancelMediaFormat : byte
    {
        CrCancelMediaFormat_Disable = 0,   /*!< Not possible to perform media format operation */
        CrCancelMediaFormat_Enable = 1,   /*!< Possible to perform media format operation */
    }
}
