namespace VALRIREX
{
    /// <summary>
    /// Disable is 0 and Enable is 1, so default(T) is Disable.
    /// </summary>
    public enum CrCancelRemoteTouchOperationEnableStatus : byte
    {
        CrCancelRemoteTouchOperation_Disable = 0,   /**< Not possible to perform this operation */
        CrCancelRemoteTouchOperation_Enable = 1,   /**< Possible to perform this operation */
    }
}
