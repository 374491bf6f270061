/*
 * Managed mirror of Lib.CWLensInformation, field for field with identical types.
 */
namespace VALRIREX
{
    /* Lens information */
    public class CrLensInformation
    {
        public CrLensInformationType type;
        public ushort dataVersion;
        public uint normalizedValue;
        public uint focusPosition;
    }
}
