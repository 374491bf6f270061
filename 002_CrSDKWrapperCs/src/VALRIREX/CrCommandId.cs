namespace VALRIREX
{
    /// <summary>
    /// Signed int IDs starting at 0. Value 3 is skipped, so CancelShooting at 2 is followed by
    /// MediaFormat at 4.
    /// </summary>
    public enum CrCommandId : int
    {
        CrCommandId_Release = 0,
        CrCommandId_MovieRecord = 1,        /*  Start and stop movie record  */
        CrCommandId_CancelShooting = 2,
        /// <summary>
        /// From 4 up to 42 the IDs are consecutive with no gaps.
        /// </summary>
        CrCommandId_MediaFormat = 4,
        CrCommandId_MediaQuickFormat = 5,
        CrCommandId_CancelMediaFormat = 6,
        CrCommandId_S1andRelease = 7,
        CrCommandId_CancelContentsTransfer = 8,
        CrCommandId_CameraSettingsReset = 9,
        CrCommandId_APS_C_or_Full_Switching = 10,
        CrCommandId_MovieRecButtonToggle = 11,
        CrCommandId_CancelRemoteTouchOperation = 12,
        CrCommandId_PixelMapping = 13,
        CrCommandId_TimeCodePresetReset = 14,
        CrCommandId_UserBitPresetReset = 15,
        CrCommandId_SensorCleaning = 16,
        CrCommandId_PictureProfileReset = 17,
        CrCommandId_CreativeLookReset = 18,
        CrCommandId_PowerOff = 19,  /*  Turn off the power(advanced function)  */
        CrCommandId_CancelFocusPosition = 20,
        CrCommandId_FlickerScan = 21,  /*  Execute electric shutter flicker scan(advanced function)  */
        CrCommandId_ContinuousShootingSpotBoost = 22,  /*  Start and stop silent shooting spot priority boost control(advanced function)  */
        CrCommandId_ForcedFileNumberReset = 23,
        CrCommandId_TrackingOnAndAfOn = 24,  /*  Lock the AF from half-pressed to the release of press (advanced function)  */
        CrCommandId_CancelZoomPosition = 25,
        CrCommandId_MovieRecButtonToggle2 = 26,
        CrCommandId_CameraStandBy = 27,  /*  Standby shutdown (advanced function)  */
        CrCommandId_PowerOn = 28,  /*  Awakening of standby (advanced function)  */
        CrCommandId_StreamButton = 29,  /*  LIVE STREAM  */
        CrCommandId_ResetMultiMatrix = 30,
        /// <summary>
        /// The remote key commands take the block from 31 to 42.
        /// </summary>
        CrCommandId_RemoteKeyUp = 31,  /*  Up Button (remote control)  */
        CrCommandId_RemoteKeyDown = 32,  /*  Down Button (remote control)  */
        CrCommandId_RemoteKeyLeft = 33,  /*  Left Button (remote control)  */
        CrCommandId_RemoteKeyRight = 34,  /*  Right Button (remote control)  */
        CrCommandId_RemoteKeyCancelBackButton = 35,  /*  CancelBack Button (remote control)  */
        CrCommandId_RemoteKeyDisplayButton = 36,  /*  Display Button (remote control)  */
        CrCommandId_RemoteKeySet = 37,  /*  Set Button (remote control)  */
        CrCommandId_RemoteKeyRightUp = 38,  /*  RightUp Button (remote control)  */
        CrCommandId_RemoteKeyRightDown = 39,  /*  RightDown Button (remote control)  */
        CrCommandId_RemoteKeyLeftUp = 40,  /*  LeftUp Button (remote control)  */
        CrCommandId_RemoteKeyLeftDown = 41,  /*  LeftDown Button (remote control)  */
        CrCommandId_RemoteKeyMenuButton = 42,  /*  MenuButton Button (remote control)  */
    }
}
