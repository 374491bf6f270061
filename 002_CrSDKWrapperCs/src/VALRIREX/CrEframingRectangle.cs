/*
 * Rectangle as four signed ints in this field order: x and y, then width and height.
 */
using System.Runtime.CompilerServices;

namespace VALRIREX
{
    public struct CrEframingRectangle
    {
        public int x;
        public int y;
        public int width;
        public int height;
    }
}
