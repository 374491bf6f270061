using System.Runtime.CompilerServices;

namespace VALRIREX
{
}
