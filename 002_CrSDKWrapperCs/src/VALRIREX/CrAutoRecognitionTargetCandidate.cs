/*
 * Recognition target kinds as single bits of a uint, so a mask can combine them: Person is 1 and
 * Plane is 1 << 5 = 32, and Person plus Bird gives 1 | 4 = 5. The enum has no Flags attribute, so
 * ToString on a combined value prints the number.
 */
namespace VALRIREX
{
    public enum CrAutoRecognitionTargetCandidate : uint
    {
        CrAutoRecognitionTargetCandidate_Person = 1,     /**< Person */
        CrAutoRecognitionTargetCandidate_Animal = (1 << 1),   /**< Animal */
        CrAutoRecognitionTargetCandidate_Bird = (1 << 2),   /**< Bird */
        CrAutoRecognitionTargetCandidate_Insect = (1 << 3),   /**< Insect */
        CrAutoRecognitionTargetCandidate_CarTrain = (1 << 4),   /**< Car / Train */
        CrAutoRecognitionTargetCandidate_Plane = (1 << 5),   /**< Plane */
    }
}
