/*
 * Camera model identifiers as a uint, with 27 members numbered without gaps from 0x0 to 0x1A in
 * declared order. Because the first model takes 0, a default or zeroed field reads as that model
 * and not as unknown. New members would need the next free value, 0x1B, to keep the sequence
 * gap-free; renumbering an existing member would change what any stored or exchanged value means.
 */
namespace VALRIREX
{
    public enum CrCameraDeviceModelList : uint
    {
        CrCameraDeviceModel_ILCE_7RM4 = 0x0,
        CrCameraDeviceModel_ILCE_9M2 = 0x1,
        CrCameraDeviceModel_ILCE_7C = 0x2,
        CrCameraDeviceModel_ILCE_7SM3 = 0x3,
        CrCameraDeviceModel_ILCE_1 = 0x4,
        CrCameraDeviceModel_ILCE_7RM4A = 0x5,
        CrCameraDeviceModel_DSC_RX0M2 = 0x6,
        CrCameraDeviceModel_ILCE_7M4 = 0x7,
        CrCameraDeviceModel_ILME_FX3 = 0x8,
        CrCameraDeviceModel_ILME_FX30 = 0x9,
        CrCameraDeviceModel_ILME_FX6 = 0xA,
        CrCameraDeviceModel_ILCE_7RM5 = 0xB,
        CrCameraDeviceModel_ZV_E1 = 0xC,
        CrCameraDeviceModel_ILCE_6700 = 0xD,
        CrCameraDeviceModel_ILCE_7CM2 = 0xE,
        CrCameraDeviceModel_ILCE_7CR = 0xF,
        CrCameraDeviceModel_ILX_LR1 = 0x10,
        CrCameraDeviceModel_MPC_2610 = 0x11,
        CrCameraDeviceModel_ILCE_9M3 = 0x12,
        CrCameraDeviceModel_ZV_E10M2 = 0x13,
        CrCameraDeviceModel_PXW_Z200 = 0x14,
        CrCameraDeviceModel_HXR_NX800 = 0x15,
        CrCameraDeviceModel_ILCE_1M2 = 0x16,
        CrCameraDeviceModel_ILME_FX3A = 0x17,
        CrCameraDeviceModel_BRC_AM7 = 0x18,
        CrCameraDeviceModel_ILME_FR7 = 0x19,
        CrCameraDeviceModel_ILME_FX2 = 0x1A,
    }
}
