/*
 * Look choices as ushort in two numbered bands. The built-in looks take 1 to 6. The user slots
 * take 0x101 to 0x110, where slot N is 0x100 + N, so User10 is 0x10A (266) and User16 is 0x110
 * (272). Nothing is named from 7 to 0x100. Code can tell a user slot apart by checking that the
 * value is above 0x100.
 */
namespace VALRIREX
{
    public enum CrCinematicVlogLook : ushort
    {
        CrCinematicVlogLook_Classic = 1,   /*!< Classic */
        CrCinematicVlogLook_S_Cinetone = 2,   /*!< S-CineTone */
        CrCinematicVlogLook_Clean = 3,   /*!< Clean */
        CrCinematicVlogLook_Chic = 4,   /*!< Chic */
        CrCinematicVlogLook_Fresh = 5,   /*!< Fresh */
        CrCinematicVlogLook_Mono = 6,   /*!< Mono */
        CrCinematicVlogLook_User1 = 0x101, /*!< User1 */
        CrCinematicVlogLook_User2 = 0x102, /*!< User2 */
        CrCinematicVlogLook_User3 = 0x103, /*!< User3 */
        CrCinematicVlogLook_User4 = 0x104, /*!< User4 */
        CrCinematicVlogLook_User5 = 0x105, /*!< User5 */
        CrCinematicVlogLook_User6 = 0x106, /*!< User6 */
        CrCinematicVlogLook_User7 = 0x107, /*!< User7 */
        CrCinematicVlogLook_User8 = 0x108, /*!< User8 */
        CrCinematicVlogLook_User9 = 0x109, /*!< User9 */
        CrCinematicVlogLook_User10 = 0x10A, /*!< User10 */
        CrCinematicVlogLook_User11 = 0x10B, /*!< User11 */
        CrCinematicVlogLook_User12 = 0x10C, /*!< User12 */
        CrCinematicVlogLook_User13 = 0x10D, /*!< User13 */
        CrCinematicVlogLook_User14 = 0x10E, /*!< User14 */
        CrCinematicVlogLook_User15 = 0x10F, /*!< User15 */
        CrCinematicVlogLook_User16 = 0x110, /*!< User16 */
    }
}
