namespace VALRIREX
{
    /// <summary>
    /// Disable is 0, so the default value means reset is not possible.
    /// </summary>
    public enum CrCameraSettingsResetEnableStatus : byte
    {
        CrCameraSettingsReset_Disable = 0,   /**< Not possible to perform reset operation */
        CrCameraSettingsReset_Enable = 1,   /**< Possible to perform reset operation */
    }
}
