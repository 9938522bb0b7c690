/*
 * Turns parameter strings into typed values and keeps each parameter's min, max and default
 * strings consistent with its DataType. GetValue parses the stored string by type. GetMinValue and
 * GetMaxValue give fixed fallback limits per type. SetRanges resets the limits and the default to
 * those fallbacks. CoerseValues repairs existing strings: it parses them, replaces any that fail
 * with fallbacks, orders the limits, clamps the default and, for Hexadecimal, rewrites all three
 * in 0x form.
 */
using IDEA.CommonModels.Interfaces;
using IDEA.Extensions;
using System;

namespace IDEA.CommonModels.Extensions
{
    public static class ParameterExtensions
    {
        /// <summary>
        /// Gets the <see cref="IParamValue"/> value in its natural type.
        /// </summary>
        /// <param name="paramValue">Data for a parameter to be used on a Method.</param>
        /// <returns>The value in its natural type.</returns>
        public static object GetValue(this IParamValue paramValue)
        {
            // Only the listed types produce a value; Message, Custom, Key, VstepResult, Color and
            // HSVLimits all fall through to null.
            switch (paramValue.ParameterKey.DataType)
            {
                case DataType.Integer:
                    return paramValue.Value.Parse<int>();

                case DataType.Double:
                    return paramValue.Value.Parse<double>();

                case DataType.Byte:
                    return paramValue.Value.Parse<byte>();

                case DataType.Boolean:
                    return paramValue.Value.Parse<bool>();

                // Hexadecimal comes back as the raw string, so a caller gets text such as "0x00FF"
                // and not the number 255.
                case DataType.String:
                case DataType.Path:
                case DataType.Hexadecimal:
                    return paramValue.Value;

                case DataType.TableData:
                case DataType.Enumeration:
                    // Table and enumeration parameters yield the selected entry's Context, not the
                    // Value string.
                    return paramValue.SelectedEnumValue.Context;

                case DataType.UnsignedInt:
                    return paramValue.Value.Parse<uint>();
            }
            return null;
        }


        /// <summary>
        /// Fallback lower limits as strings. Integer and Double use a fixed -1000 bound rather than
        /// the type's own minimum, and types with no numeric range get an empty string.
        /// </summary>
        public static string GetMinValue(IParameter parameter)
        {
            switch (parameter.DataType)
            {
                case DataType.Integer:
                    return "-1000";

                case DataType.Double:
                    return "-1000.0";

                case DataType.Byte:
                    return byte.MinValue.ToString();

                case DataType.Boolean:
                    return bool.FalseString;

                case DataType.UnsignedInt:
                    return "0";

                case DataType.Hexadecimal:
                    return "0x0000";

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Upper counterpart of GetMinValue. Boolean yields "True", so false to true orders as min
        /// to max, and UnsignedInt stops at 10000.
        /// </summary>
        public static string GetMaxValue(IParameter parameter)
        {
            switch (parameter.DataType)
            {
                case DataType.Integer:
                    return "1000";

                case DataType.Double:
                    return "1000.0";

                case DataType.Byte:
                    return byte.MaxValue.ToString();

                case DataType.Boolean:
                    return bool.TrueString;

                case DataType.UnsignedInt:
                    return "10000";

                case DataType.Hexadecimal:
                    return "0xFFFFFFFF";

                default:
                    return string.Empty;
            }
        }


        /// <summary>
        /// Generic core of CoerseValues, where T must parse from the stored strings and compare.
        /// Steps run in order: repair the limits, repair the default, order the limits, clamp the
        /// default, then optionally format as hex.
        /// </summary>
        private static void Coerse<T>(this IParameter methodParameter, bool formatHex = false)
            where T : IComparable<T>
        {
            // A minimum that does not parse as T is replaced by the type's fallback limit, and
            // that fallback is then parsed into min.
            if (!methodParameter.MinValue.TryParse(out T min))
            {
                methodParameter.MinValue = GetMinValue(methodParameter);
                methodParameter.MinValue.TryParse(out min);
            }
            if (!methodParameter.MaxValue.TryParse(out T max))
            {
                methodParameter.MaxValue = GetMaxValue(methodParameter);
                methodParameter.MaxValue.TryParse(out max);
            }
            if (!methodParameter.DefaultValue.TryParse(out T value))
            {
                // A default that does not parse falls back to the minimum string, which by now is
                // either the original valid minimum or the fallback.
                methodParameter.DefaultValue = methodParameter.MinValue;
                methodParameter.DefaultValue.TryParse(out value);
            }
            // Minimum must be the lowest.
            if (min.CompareTo(max) > 0)
            {
                min = max;
                methodParameter.MinValue = min.ToString();
            }
            if (max.CompareTo(min) < 0)
            {
                max = min;
                methodParameter.MaxValue = max.ToString();
            }
            // Default must fall within the limits.
            if (value.CompareTo(min) < 0)
            {
                value = min;
            }
            if (value.CompareTo(max) > 0)
            {
                value = max;
            }
            // The default is always rewritten from its parsed value. Without formatHex, min and
            // max strings change only when a fallback replaced them or they were reordered.
            methodParameter.DefaultValue = value.ToString();
            // Reformat everything to hex.
            if (formatHex)
            {
                methodParameter.MinValue = Format(min);
                methodParameter.MaxValue = Format(max);
                methodParameter.DefaultValue = Format(value);
            }

            // X4 gives at least four uppercase hex digits, so 255 becomes "0x00FF" and 70000
            // becomes "0x11170".
            static string Format(T input) => $"0x{input:X4}";
        }

        /// <summary>
        /// Types not listed, such as String, Path or Message, are left untouched.
        /// </summary>
        public static void CoerseValues(this IParameter methodParameter)
        {
            switch (methodParameter.DataType)
            {
                case DataType.Integer:
                    methodParameter.Coerse<int>();
                    break;

                case DataType.Double:
                    methodParameter.Coerse<double>();
                    break;

                case DataType.Byte:
                    methodParameter.Coerse<byte>();
                    break;

                case DataType.UnsignedInt:
                    methodParameter.Coerse<uint>();
                    break;

                case DataType.Hexadecimal:
                    // Hexadecimal limits and default are compared as uint and then written back in
                    // 0x form.
                    methodParameter.Coerse<uint>(formatHex: true);
                    break;

                case DataType.Boolean:
                    methodParameter.Coerse<bool>();
                    break;
            }
        }

        /// <summary>
        /// Unlike CoerseValues, this discards any existing limits and default. Each is reset to the
        /// type's fallback and the default is set to the minimum, so an Integer parameter gets
        /// -1000, 1000 and -1000.
        /// </summary>
        public static void SetRanges(this IParameter parameter)
        {
            string min, max;
            switch (parameter.DataType)
            {
                case DataType.Integer:
                    min = GetMinValue(parameter);
                    max = GetMaxValue(parameter);
                    break;

                case DataType.Double:
                    min = GetMinValue(parameter);
                    max = GetMaxValue(parameter);
                    break;

                case DataType.Byte:
                    min = GetMinValue(parameter);
                    max = GetMaxValue(parameter);
                    break;

                case DataType.Boolean:
                    min = GetMinValue(parameter);
                    max = GetMaxValue(parameter);
                    break;

                case DataType.String:
                case DataType.Message:
                case DataType.Enumeration:
                case DataType.Path:
                case DataType.Custom:
                case DataType.Key:
                default:
                    // Every type without a numeric range, including any value not named here, gets
                    // empty limits and an empty default.
                    min = max = string.Empty;
                    break;

                case DataType.UnsignedInt:
                    min = GetMinValue(parameter);
                    max = GetMaxValue(parameter);
                    break;

                case DataType.Hexadecimal:
                    min = GetMinValue(parameter);
                    max = GetMaxValue(parameter);
                    break;
            }
            parameter.MinValue = min;
            parameter.MaxValue = max;
            parameter.DefaultValue = min;
        }
    }
}
