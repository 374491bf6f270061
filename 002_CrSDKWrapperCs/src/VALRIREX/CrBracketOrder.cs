/*
 * Byte-backed bracket shooting order, with the 0-first order as 1 and the minus-first order as 2.
 */
namespace VALRIREX
{
    public enum CrBracketOrder : byte
    {
        CrBracketOrder_0ToMinusToPlus = 1,   /*!< 0 → - → + */
        CrBracketOrder_MinusTo0ToPlus = 2,   /*!< - → 0 → + */
    }
}
