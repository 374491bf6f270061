/*
 * Base look slot numbers as ushort, where each of the 16 members has a value equal to its slot
 * number, so slot 7 is 7. Zero and any value above 16 have no member. A caller can cast a slot
 * number from 1 to 16 straight to this type without a lookup table.
 */
namespace VALRIREX
{
    public enum CrBaseLookNumber : ushort
    {
        CrBaseLookNumber_1 = 1,          /*!< [1]*/
        CrBaseLookNumber_2 = 2,          /*!< [2]*/
        CrBaseLookNumber_3 = 3,          /*!< [3]*/
        CrBaseLookNumber_4 = 4,          /*!< [4]*/
        CrBaseLookNumber_5 = 5,          /*!< [5]*/
        CrBaseLookNumber_6 = 6,          /*!< [6]*/
        CrBaseLookNumber_7 = 7,          /*!< [7]*/
        CrBaseLookNumber_8 = 8,          /*!< [8]*/
        CrBaseLookNumber_9 = 9,          /*!< [9]*/
        CrBaseLookNumber_10 = 10,         /*!< [10]*/
        CrBaseLookNumber_11 = 11,         /*!< [11]*/
        CrBaseLookNumber_12 = 12,         /*!< [12]*/
        CrBaseLookNumber_13 = 13,         /*!< [13]*/
        CrBaseLookNumber_14 = 14,         /*!< [14]*/
        CrBaseLookNumber_15 = 15,         /*!< [15]*/
        CrBaseLookNumber_16 = 16,         /*!< [16]*/
    }
}
