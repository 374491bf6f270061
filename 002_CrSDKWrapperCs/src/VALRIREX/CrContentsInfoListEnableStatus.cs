/*
 * Byte flag for whether a contents info list is available, with Disable as 0 and Enable as 1.
 */
namespace VALRIREX
{
    public enum CrContentsInfoListEnableStatus : byte
    {
        CrContentsInfoListEnableStatus_Disable = 0,   /**< Reserved */
        CrContentsInfoListEnableStatus_Enable = 1,   /**< Reserved */
    }
}
