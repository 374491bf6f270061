/*
 * Ushort button press state, with Up as 1 and Down as 2; zero is unnamed.
 */
namespace VALRIREX
{
    public enum CrButtonParam : ushort
    {
        CrButton_Up = 1,
        CrButton_Down = 2,
    }
}
