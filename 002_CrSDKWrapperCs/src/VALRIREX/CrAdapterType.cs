namespace VALRIREX
{
    /// <summary>
    /// Adapter kinds start at 0, so default(CrAdapterType) is ADAPTER_PTP_USB.
    /// </summary>
    public enum CrAdapterType : uint
    {
        ADAPTER_PTP_USB = 0x0,             /**<  PTP USB adapter */
        ADAPTER_PTP_IP = 0x1,              /**<  PTP TCP/IP adapter  */

    }
}
