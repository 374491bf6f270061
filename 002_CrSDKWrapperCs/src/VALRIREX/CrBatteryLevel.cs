namespace VALRIREX
{
    /// <summary>
    /// Battery-only levels use 0x01 to 0x08. Power-supply levels start at 0x10000, and their low
    /// part repeats the battery code for the same level: 0x10002 is 1/4 just as 0x02 is.
    /// </summary>
    public enum CrBatteryLevel : uint
    {
        CrBatteryLevel_PreEndBattery = 0x01,        /** Level Pre-end battery  */
        CrBatteryLevel_1_4 = 0x02,        /** Level 1/4              */
        CrBatteryLevel_2_4 = 0x03,        /** Level 2/4               */
        CrBatteryLevel_3_4 = 0x04,        /** Level 3/4               */
        CrBatteryLevel_4_4 = 0x05,        /** Level 4 (Full)/4        */
        CrBatteryLevel_1_3 = 0x06,        /** Level 1/3               */
        CrBatteryLevel_2_3 = 0x07,        /** Level 2/3               */
        CrBatteryLevel_3_3 = 0x08,        /** Level 3 (Full)/3        */

        /// <summary>
        /// The 0x10000 range sits apart from 0x01 to 0x08, so the two kinds of level never share a
        /// value.
        /// </summary>
        CrBatteryLevel_USBPowerSupply = 0x10000,    /** USB power supply        */
        CrBatteryLevel_PreEnd_PowerSupply = 0x10001,    /** Level Pre-end           */
        CrBatteryLevel_1_4_PowerSupply = 0x10002,    /** Level 1/4               */
        CrBatteryLevel_2_4_PowerSupply = 0x10003,    /** Level 2/4               */
        CrBatteryLevel_3_4_PowerSupply = 0x10004,    /** Level 3/4               */
        CrBatteryLevel_4_4_PowerSupply = 0x10005,    /** Level 4 (Full)/4        */

        /// <summary>
        /// These two sentinels exceed int range, which is why the base type is uint.
        /// </summary>
        CrBatteryLevel_Fake = 0xFFFFFFFD,    /** Fake value              */

        CrBatteryLevel_BatteryNotInstalled = 0xFFFFFFFE,    /** Battery is not installed */
    }
}
