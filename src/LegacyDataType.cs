/*
 * Legacy type codes with explicit numbers, so each member keeps the same integer value no matter
 * how the members are ordered.
 */
using System;

namespace IDEA.CommonModels
{
    /// <summary>
    /// DataTypes previously used by Inphinity.
    /// </summary>
    public enum LegacyDataType
    {
        Unknown = 0,
        String = 1,
        SmallInt = 2,
        Integer = 3,
        Word = 4,
        Boolean = 5,
        Float = 6,
        Currency = 7,
        BCD = 8,
        Date = 9,
        Time = 10,
        DateTime = 11,
        Bytes = 12,
        Varbytes = 13,
        AutoInc = 14,
        Blob = 15
    }
}
