namespace VALRIREX
{
    /// <summary>
    /// The status counts from 0, so default(T) reads as Disable.
    /// </summary>
    public enum CrBaseLookImportOperationEnableStatus : byte
    {
        CrBaseLookImportOperation_Disable = 0,   /*!< Import not possible */
        CrBaseLookImportOperation_Enable = 1,   /*!< Import possible */
    }
}
