namespace VALRIREX
{
    /// <summary>
    /// Counted from 0, so default(T) reads as Disable.
    /// </summary>
    public enum CrCameraSettingReadOperation : byte
    {
        CrCameraSettingReadOperation_Disable = 0,   /*!< Not readable from file */
        CrCameraSettingReadOperation_Enable = 1,   /*!< Readable from file */
    }
}
