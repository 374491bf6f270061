/*
 * Ushort flag for whether a contents transfer can be cancelled, with Disable as 0 and Enable as 1.
 */
namespace VALRIREX
{
    public enum CrCancelContentsTransferEnableStatus : ushort
    {
        CrCancelContentsTransfer_Disable = 0,
        CrCancelContentsTransfer_Enable = 1,
    }
}
