namespace VALRIREX
{
    /// <summary>
    /// Each code keeps the button number in the upper 16 bits and zero in the lower 16; Up is
    /// 0x0001 &lt;&lt; 16. Numbers run from 0x01 to 0x23 with no gaps, so the next free code is
    /// 0x24 &lt;&lt; 16. Dial and lever codes use the same layout under a different high nibble.
    /// </summary>
    public enum CrCameraButtonFunction : uint
    {
        CrCameraButtonFunction_UpButton = 0x00010000, /**< Up Button */
        CrCameraButtonFunction_DownButton = 0x00020000, /**< Down Button */
        CrCameraButtonFunction_LeftButton = 0x00030000, /**< Left Button */
        CrCameraButtonFunction_RightButton = 0x00040000, /**< Right Button */
        CrCameraButtonFunction_EnterButton = 0x00050000, /**< Enter Button */
        CrCameraButtonFunction_MenuButton = 0x00060000, /**< Menu Button */
        CrCameraButtonFunction_MultiSelectorUp = 0x00070000, /**< Joystick Up Button */
        CrCameraButtonFunction_MultiSelectorDown = 0x00080000, /**< Joystick Down Button */
        CrCameraButtonFunction_MultiSelectorLeft = 0x00090000, /**< Joystick Left Button */
        CrCameraButtonFunction_MultiSelectorRight = 0x000A0000, /**< Joystick Right Button */
        CrCameraButtonFunction_MultiSelectorEnter = 0x000B0000, /**< Joystick Enter Button */
        CrCameraButtonFunction_MultiSelectorRightUp = 0x000C0000, /**< Joystick Right Up Button */
        CrCameraButtonFunction_MultiSelectorRightDown = 0x000D0000, /**< Joystick Right Down Button */
        CrCameraButtonFunction_MultiSelectorLeftUp = 0x000E0000, /**< Joystick Left Up Button */
        CrCameraButtonFunction_MultiSelectorLeftDown = 0x000F0000, /**< Joystick Left Down Button */

        /// <summary>
        /// The numbering continues past 0x0F without a break, so Fn is 0x10 &lt;&lt; 16.
        /// </summary>
        CrCameraButtonFunction_FnButton = 0x00100000, /**< Fn button */
        CrCameraButtonFunction_PlaybackButton = 0x00110000, /**< Playback button */
        CrCameraButtonFunction_DeleteButton = 0x00120000, /**< Delete button */
        CrCameraButtonFunction_ModeButton = 0x00130000, /**< Mode button */
        CrCameraButtonFunction_C1Button = 0x00140000, /**< C1 button */
        CrCameraButtonFunction_C2Button = 0x00150000, /**< C2 button */
        CrCameraButtonFunction_C3Button = 0x00160000, /**< C3 button */
        CrCameraButtonFunction_C4Button = 0x00170000, /**< C4 button */
        CrCameraButtonFunction_C5Button = 0x00180000, /**< C5 button */
        CrCameraButtonFunction_C6Button = 0x00190000, /**< C6 button */
        CrCameraButtonFunction_MovieButton = 0x001A0000, /**< Movie button */
        CrCameraButtonFunction_AELButton = 0x001B0000, /**< AEL button */
        CrCameraButtonFunction_AFOnButton = 0x001C0000, /**< AFOn button */
        CrCameraButtonFunction_HomeButton = 0x001D0000, /**< Home button */
        CrCameraButtonFunction_ClipsButton = 0x001E0000, /**< Clips button */
        CrCameraButtonFunction_SlotSelectButton = 0x001F0000, /**< SlotSelect button */
        CrCameraButtonFunction_DisplayButton = 0x00200000, /**< Display button */
        CrCameraButtonFunction_C7Button = 0x00210000, /**< C7 button */
        CrCameraButtonFunction_CancelBackButton = 0x00220000, /**< CancelBack button */
        CrCameraButtonFunction_ThumbnailButton = 0x00230000, /**< Thumbnail button */
    }
}
