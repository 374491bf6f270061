/*
 * Declares value enumerations whose underlying types (byte, ushort, uint) fix each value's width,
 * so a raw integer of that width casts straight to a member. No behaviour lives here; each type
 * only names values. Several enums start at 1 and leave 0 unnamed. Some name a single sentinel,
 * and one gives two names to each value. CrDataType builds its values from combined bit flags.
 */
namespace VALRIREX
{
    public enum CrContentsTransferStatus : ushort
    {
        CrContentsTransfer_OFF = 0,
        CrContentsTransfer_ON,
    };

    /// <summary>
    /// Only 0 has a name here; any other value still casts in and keeps its number, just without a
    /// member name.
    /// </summary>
    public enum CrContinuousShootingSpeedInElectricShutter : ushort
    {
        CrContinuousShootingSpeedInElectricShutter_Invalid = 0,
    };

    /// <summary>
    /// Numbering starts at 1, so default(CrContinuousShootingSpotBoostEnableStatus), which is 0,
    /// matches no member; Disable is 1 and Enable follows as 2.
    /// </summary>
    public enum CrContinuousShootingSpotBoostEnableStatus : byte
    {
        CrContinuousShootingSpotBoost_Disable = 1,
        CrContinuousShootingSpotBoost_Enable,
    };

    public enum CrContinuousShootingSpotBoostStatus : byte
    {
        CrContinuousShootingSpotBoostStatus_NotSpotBoosting = 1,
        CrContinuousShootingSpotBoostStatus_SpotBoosting,
    };

    public enum CrControlForHDMI : byte
    {
        CrControlForHDMI_Off = 1,
        CrControlForHDMI_On,
    };

    public enum CrCreateNewFolderEnableStatus : byte
    {
        CrCreateNewFolderEnableStatus_Disable = 0,
        CrCreateNewFolderEnableStatus_Enable,
    };


    /// <summary>
    /// Each look has a short and a long name that share one value, so ToString on 1 may yield
    /// either ST or Standard, and comparisons must use values rather than names.
    /// </summary>
    public enum CrCreativeLook : ushort
    {
        CrCreativeLook_ST = 1,
        CrCreativeLook_Standard = 1,
        CrCreativeLook_PT = 2,
        CrCreativeLook_Portrait = 2,
        CrCreativeLook_NT = 3,
        CrCreativeLook_Neutral = 3,
        CrCreativeLook_VV = 4,
        CrCreativeLook_Vivid = 4,
        CrCreativeLook_VV2 = 5,
        CrCreativeLook_Vivid2 = 5,
        CrCreativeLook_FL = 6,
        CrCreativeLook_Film = 6,
        CrCreativeLook_IN = 7,
        CrCreativeLook_Instant = 7,
        CrCreativeLook_SH = 8,
        CrCreativeLook_SoftHighkey = 8,
        CrCreativeLook_BW = 9,
        CrCreativeLook_BlackWhite = 9,
        CrCreativeLook_SE = 10,
        CrCreativeLook_Sepia = 10,
        CrCreativeLook_Film2 = 11,
        CrCreativeLook_Film3 = 12,
        /// <summary>
        /// At 0x100 this lies above every named look (1 to 12), so it never equals one of them.
        /// </summary>
        CrCreativeLook_CustomLookOffset = 0x100
    };

    public enum CrCreativeLookResetEnableStatus : byte
    {
        CrCreativeLookReset_Disable = 0,
        CrCreativeLookReset_Enable = 1,
    };

    public enum CrCurrentSceneFileEdited : byte
    {
        CrCurrentSceneFileEdited_Unedited = 1,
        CrCurrentSceneFileEdited_Edited = 2,
    };

    public enum CrCustomWBSizeSetting : byte
    {
        CrCustomWBSizeSetting_S = 1,
        CrCustomWBSizeSetting_M,
        CrCustomWBSizeSetting_L,
    };

    public enum CrDCVoltage: uint
    {
        /// <summary>
        /// 0xffffffff is uint.MaxValue and the only named value; every other value is an unnamed
        /// number of the same type.
        /// </summary>
        CrDCVoltage_Untaken = 0xffffffff,
    };


    public enum CrDRangeOptimizer : ushort
    {
        CrDRangeOptimizer_Off = 0,
        CrDRangeOptimizer_On = 1,
        /// <summary>
        /// The high hex digit groups the values: 0x1_ holds Plus and its manual steps 1 to 5 (0x11
        /// to 0x15), 0x20 is Auto, and 0x3_ holds the HDR settings.
        /// </summary>
        CrDRangeOptimizer_Plus = 0x10,
        CrDRangeOptimizer_Plus_Manual_1 = 0x11,
        CrDRangeOptimizer_Plus_Manual_2 = 0x12,
        CrDRangeOptimizer_Plus_Manual_3 = 0x13,
        CrDRangeOptimizer_Plus_Manual_4 = 0x14,
        CrDRangeOptimizer_Plus_Manual_5 = 0x15,
        CrDRangeOptimizer_Auto = 0x20,
        CrDRangeOptimizer_HDR_Auto = 0x30,
        CrDRangeOptimizer_HDR_10Ev = 0x31,
        CrDRangeOptimizer_HDR_20Ev = 0x32,
        CrDRangeOptimizer_HDR_30Ev = 0x33,
        CrDRangeOptimizer_HDR_40Ev = 0x34,
        CrDRangeOptimizer_HDR_50Ev = 0x35,
        CrDRangeOptimizer_HDR_60Ev = 0x36,
    };

    public enum CrDataType : uint
    {
        CrDataType_Undefined = 0,
        CrDataType_UInt8 = 1,
        CrDataType_UInt16 = 2,
        CrDataType_UInt32 = 3,
        CrDataType_UInt64 = 4,
        CrDataType_UInt128 = 5,
        /// <summary>
        /// SignBit, ArrayBit and RangeBit are flags added to a base width of 1 to 5; for example,
        /// Int16Array is 0x2000 | 0x1000 | 2 = 0x3002.
        /// </summary>
        CrDataType_SignBit = 0x1000,
        CrDataType_Int8 = 0x1001,
        CrDataType_Int16 = 0x1002,
        CrDataType_Int32 = 0x1003,
        CrDataType_Int64 = 0x1004,
        CrDataType_Int128 = 0x1005,
        CrDataType_ArrayBit = 0x2000,
        CrDataType_UInt8Array = 0x2001,
        CrDataType_UInt16Array = 0x2002,
        CrDataType_UInt32Array = 0x2003,
        CrDataType_UInt64Array = 0x2004,
        CrDataType_UInt128Array = 0x2005,
        CrDataType_Int8Array = 0x3001,
        CrDataType_Int16Array = 0x3002,
        CrDataType_Int32Array = 0x3003,
        CrDataType_Int64Array = 0x3004,
        CrDataType_Int128Array = 0x3005,
        CrDataType_RangeBit = 0x4000,
        CrDataType_UInt8Range = 0x4001,
        CrDataType_UInt16Range = 0x4002,
        CrDataType_UInt32Range = 0x4003,
        CrDataType_UInt64Range = 0x4004,
        CrDataType_UInt128Range = 0x4005,
        CrDataType_Int8Range = 0x5001,
        CrDataType_Int16Range = 0x5002,
        CrDataType_Int32Range = 0x5003,
        CrDataType_Int64Range = 0x5004,
        CrDataType_Int128Range = 0x5005,
        /// <summary>
        /// 0xFFFF has every flag bit set, so a bit test alone would report STR as signed, array and
        /// range.
        /// </summary>
        CrDataType_STR = 0xFFFF,
    };

    public enum CrDaylightSavings : byte
    {
        CrDaylightSavings_Off = 0,
        CrDaylightSavings_On,
    };

    public enum CrDebugMode : byte
    {
        CrDebugMode_OFF = 1,
        CrDebugMode_Pseudo_update_with_Fake_Firmware,
    };


    public enum CrDeleteContentOperationEnableStatus : byte
    {
        CrDeleteContentOperationEnableStatus_Disable = 0,
        CrDeleteContentOperationEnableStatus_Enable,
    };

    public enum CrDeleteUserBaseLook : ushort
    {
        CrDeleteUserBaseLook_Invalid = 0,
        /// <summary>
        /// All is ushort.MaxValue; only 0 and 0xffff are named, so any other value passes through
        /// as a plain number.
        /// </summary>
        CrDeleteUserBaseLook_All = 0xffff,
    };

    public enum CrDepthOfFieldAdjustmentInterlockingMode : byte
    {
        CrDepthOfFieldAdjustmentInterlockingMode_NDInterlockingMode = 1,
        CrDepthOfFieldAdjustmentInterlockingMode_GainInterlockingMode = 2,
    };

    public enum CrDepthOfFieldAdjustmentMode : byte
    {
        CrDepthOfFieldAdjustmentMode_OFF = 1,
        CrDepthOfFieldAdjustmentMode_ON,
    };

    public enum CrDeviceOverheatingState : byte
    {
        /// <summary>
        /// Numbering starts at 0, so default(CrDeviceOverheatingState) is NotOverheating, and the
        /// other two follow as 1 and 2.
        /// </summary>
        CrDeviceOverheatingState_NotOverheating = 0,
        CrDeviceOverheatingState_PreOverheating,
        CrDeviceOverheatingState_Overheating,
    };
}
