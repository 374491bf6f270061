/*
 * Ushort source of a base look value: Preset 0, User 1 and Scene 2, plus Temporary at 128, which
 * is declared before Scene.
 */
namespace VALRIREX
{
    public enum CrBaseLookValueSetter : ushort
    {
        CrBaseLookValue_Preset = 0,
        CrBaseLookValue_User = 1,
        CrBaseLookValue_Temporary = 128,     /*!< Temporary (SDK specific) */
        CrBaseLookValue_Scene = 2,      /*!< Scene */
    }
}
