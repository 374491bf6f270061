/*
 * Managed form of Lib.CWMonitoringDeliverySetting without ipAddressLength; the native type byte is
 * deliveryType here, and metaPort sits beside videoPort.
 */
namespace VALRIREX
{
    /* Monitoring delivery setting */
    public class CrMonitoringDeliverySetting
    {
        public CrMonitoringDeliveryType deliveryType;
        public uint downTime;
        public ushort videoPort;
        public ushort metaPort;
        public string ipAddress;
        public CrMonitoringFormat_DeliveryImageQualityLevel deliveryImageQualityLevel;
        public CrMonitoringTransportProtocol transportProtocol;
    }
}
