namespace VALRIREX
{
    /* Status of a media slot (byte property FreeSlot1_Status / FreeSlot3_Status).
       0 is the normal state, as CrError_None is; any other value is a reason the slot cannot be used. */
    public enum CrSlotStatus : byte
    {
        /// <summary>
        /// Test usability with == Available rather than != NotInserted, so that unnamed nonzero
        /// reasons also count as unusable.
        /// </summary>
        Available = 0x00,       /* Media inserted and usable */
        NotInserted = 0x01,     /* No media in the slot */
    }
}
