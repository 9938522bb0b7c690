/*
 * Translates LegacyDataType values into the current DataType set. Most numeric, date and time
 * legacy types collapse to Integer, so several legacy types share one target and the mapping
 * cannot be reversed.
 */
#region Using Directives

using System;

#endregion

namespace IDEA.CommonModels.Extensions;

public static class LegacyDataTypeExtensions
{
    /// <summary>
    /// considerMssgDataType only affects Blob: true gives Message and false gives Key. Unknown maps
    /// to String. Any value without an arm, such as an undefined integer cast to the enum, throws
    /// NotSupportedException.
    /// </summary>
    public static DataType ToDataType(this LegacyDataType legacyDataType, bool considerMssgDataType = false)
    {
        return legacyDataType switch
        {
            LegacyDataType.Unknown                     => DataType.String,
            LegacyDataType.String                      => DataType.String,
            LegacyDataType.SmallInt                    => DataType.Byte,
            LegacyDataType.Integer                     => DataType.Integer,
            LegacyDataType.Word                        => DataType.Integer,
            LegacyDataType.Boolean                     => DataType.Boolean,
            LegacyDataType.Float                       => DataType.Double,
            LegacyDataType.Currency                    => DataType.Integer,
            LegacyDataType.BCD                         => DataType.Integer,
            LegacyDataType.Date                        => DataType.Integer,
            LegacyDataType.Time                        => DataType.Integer,
            LegacyDataType.Bytes                       => DataType.Integer,
            LegacyDataType.DateTime                    => DataType.Integer,
            LegacyDataType.Varbytes                    => DataType.Integer,
            LegacyDataType.AutoInc                     => DataType.Integer,
            LegacyDataType.Blob                        => considerMssgDataType ? DataType.Message : DataType.Key,
            _                                          => throw new NotSupportedException($"Legacy data type '{legacyDataType}'")
        };
    }
}
