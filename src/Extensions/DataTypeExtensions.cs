/*
 * Maps the DataType enum to default text values, .NET types, editor item types and import bounds,
 * and converts strings to a type's normalized text. ConvertTo parses with helper extensions and,
 * on any exception, falls back to ToStringValue's default for the target type, optionally logging
 * the error. GetImportingDefaultValue also builds on ToStringValue, except that Path and String
 * default to an empty string.
 */
#region Using Directives

using System;

using Serilog;

using IDEA.CommonModels.Editor;
using IDEA.Extensions;
using IDEA.Utilities;

#endregion

namespace IDEA.CommonModels.Extensions;

public static class DataTypeExtensions
{
    #region Public Methods

    /// <summary>
    /// Byte, Integer and UnsignedInt share "0", and types without an arm, such as String, yield
    /// "---".
    /// </summary>
    public static string ToStringValue(this DataType type)
    {
        return type switch
        {
            DataType.Integer or DataType.Byte or DataType.UnsignedInt => "0",
            DataType.Boolean                                          => bool.FalseString,
            DataType.Double                                           => "0.0",
            DataType.Path                                             => @"C:\iDEA\",
            DataType.Hexadecimal                                      => "0x00",
            DataType.Message                                          => "00",
            DataType.Enumeration                                      => "enum",
            DataType.Key                                              => "Key",
            _                                                         => "---",
        };
    }

    /// <summary>
    /// The value is parsed to its typed form and then printed again with ToString. For example, if
    /// Parse&lt;int&gt; yields 7 from "007", the result is "7". Double output follows the current
    /// culture's ToString format.
    /// </summary>
    public static string ConvertTo(this DataType targetType, string value, bool logException = false)
    {
        try
        {
            object parsedValue = targetType switch
            {
                DataType.Integer => value.Parse<int>(),
                DataType.Double => value.Parse<double>(),
                DataType.Byte => value.Parse<byte>(),
                DataType.Boolean => value.Parse<bool>(),
                DataType.UnsignedInt => value.Parse<uint>(),
                DataType.Path => value.IsFilePath(false)
                                        ? value.Trim()
                                        : throw new InvalidOperationException("Cannot convert to file path."),
                DataType.Hexadecimal => value.GetValidHexValue(),
                _ => value,
            };

            return parsedValue.ToString();
        }
        catch (Exception ex)
        {
            // Any parser exception or the Path rejection lands here, so a failed Integer parse
            // returns "0".
            string defaultValue = targetType.ToStringValue();

            if (logException)
            {
                Log.Error(ex, "Cannot convert data: {Value} to type: {Target}. Defaulting to value: {DefaultValue}", value, targetType, defaultValue);
            }

            return defaultValue;
        }
    }

    /// <summary>
    /// Only the five numeric and boolean types map to their CLR type. All others, including
    /// Hexadecimal and Path, map to string.
    /// </summary>
    public static Type ToType(this DataType type)
    {
        return type switch
        {
            DataType.Integer     => typeof(int),
            DataType.Double      => typeof(double),
            DataType.Byte        => typeof(byte),
            DataType.Boolean     => typeof(bool),
            DataType.UnsignedInt => typeof(uint),
            _                    => typeof(string),
        };
    }

    /// <summary>
    /// Byte and UnsignedInt share the unsigned editor item, and types without an arm fall to the
    /// string item.
    /// </summary>
    public static Type ToSystemDataTableType(this DataType type)
    {
        return type switch
        {
            DataType.Integer                    => typeof(EditorSignedItem),
            DataType.Double                     => typeof(EditorDoubleItem),
            DataType.Byte or DataType.UnsignedInt => typeof(EditorUnsignedItem),
            DataType.Boolean                    => typeof(EditorBoolItem),
            DataType.Message                    => typeof(EditorMessageItem),
            DataType.Key                        => typeof(EditorKeyItem),
            DataType.Path                       => typeof(EditorPathItem),
            DataType.Hexadecimal                => typeof(EditorHexItem),
            _                                   => typeof(EditorStringItem),
        };
    }
    #endregion

    #region Importing functionalities

    /// <summary>
    /// The bounds are boxed values. Integer, Byte and Double get their full CLR range and Boolean
    /// gets false and true. Every other type, including UnsignedInt, gets an empty string.
    /// </summary>
    public static object GetImportingMinValue(this DataType dataType)
    {
        return dataType switch
        {
            DataType.Integer => int.MinValue,
            DataType.Byte => byte.MinValue,
            DataType.Boolean => false,
            DataType.Double => double.MinValue,
            _ => string.Empty,
        };
    }

    public static object GetImportingMaxValue(this DataType dataType)
    {
        return dataType switch
        {
            DataType.Integer => int.MaxValue,
            DataType.Byte => byte.MaxValue,
            DataType.Boolean => true,
            DataType.Double => double.MaxValue,
            _ => string.Empty,
        };
    }

    public static string GetImportingDefaultValue(this DataType dataType)
    {
        return dataType switch
        {
            DataType.Path or DataType.String => string.Empty,
            _ => dataType.ToStringValue()
        };
    }

    #endregion
}
