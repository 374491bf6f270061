namespace VALRIREX
{
    /// <summary>
    /// Counted from 0 like the read-operation enum: Disable is 0 and Enable is 1.
    /// </summary>
    public enum CrCameraSettingSaveOperation : byte
    {
        CrCameraSettingSaveOperation_Disable = 0,   /*!< Not writable to file */
        CrCameraSettingSaveOperation_Enable = 1,   /*!< Writable to file */
    }
}
