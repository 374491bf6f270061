/*
 * Adds an IsEmpty check to any Stack<T>, true only when Count is zero.
 */
using System.Collections.Generic;

namespace CustomGridLineEditor.Extensions
{
    public static class StackExtension
    {
        public static bool IsEmpty<T>(this Stack<T> stack)
        {
            return stack.Count == 0;
        }
    }


}
