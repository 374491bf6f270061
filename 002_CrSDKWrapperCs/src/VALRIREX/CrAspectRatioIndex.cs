/*
 * Still aspect ratio choices as ushort, numbered 1 to 4 in declared order; 3:2 is 1 and 1:1 is 4.
 */
namespace VALRIREX
{
    public enum CrAspectRatioIndex : ushort
    {
        CrAspectRatio_3_2 = 1,          /*!< 3:2 */
        CrAspectRatio_16_9 = 2,          /*!< 16:9 */
        CrAspectRatio_4_3 = 3,            /*!< 4:3 */
        CrAspectRatio_1_1 = 4,            /*!< 1:1 */
    }
}
