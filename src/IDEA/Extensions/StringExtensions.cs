using System;
using System.Globalization;
using System.IO;
using System.Linq;

namespace IDEA.Extensions
{
    /// <summary>
    /// Conversions of text into typed values, read in the current culture.
    /// </summary>
    public static class StringExtensions
    {
        private const string _hexPrefix = "0x";

        /// <summary>
        /// Converts the text to <typeparamref name="T"/>; integer types also take a "0x" hexadecimal
        /// prefix. Throws when the text is null or cannot be converted.
        /// </summary>
        public static T Parse<T>(this string value)
        {
            ArgumentNullException.ThrowIfNull(value);

            Type type = typeof(T);
            string text = value.Trim();

            if (Type.GetTypeCode(type) is >= TypeCode.SByte and <= TypeCode.UInt64
                && text.StartsWith(_hexPrefix, StringComparison.OrdinalIgnoreCase))
            {
                return (T)Convert.ChangeType(Convert.ToUInt64(text[_hexPrefix.Length..], 16), type, CultureInfo.CurrentCulture);
            }

            return (T)Convert.ChangeType(type == typeof(string) ? value : text, type, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Converts the text as <see cref="Parse{T}"/> does, returning false instead of throwing.
        /// </summary>
        public static bool TryParse<T>(this string value, out T result)
        {
            try
            {
                result = value.Parse<T>();
                return true;
            }
            catch (Exception ex) when (ex is ArgumentException or FormatException or OverflowException or InvalidCastException)
            {
                result = default;
                return false;
            }
        }

        /// <summary>
        /// True for non-blank text with no invalid path character; with <paramref name="mustExist"/>
        /// the file or directory must also exist.
        /// </summary>
        public static bool IsFilePath(this string value, bool mustExist)
        {
            if (string.IsNullOrWhiteSpace(value) || value.IndexOfAny(Path.GetInvalidPathChars()) >= 0)
                return false;

            return !mustExist || Path.Exists(value);
        }

        /// <summary>
        /// Returns hexadecimal digits, given with or without a "0x" prefix, as "0x" and at least two
        /// upper-case digits, e.g. "ff" gives "0xFF". Throws for any other text.
        /// </summary>
        public static string GetValidHexValue(this string value)
        {
            ArgumentNullException.ThrowIfNull(value);

            string digits = value.Trim();

            if (digits.StartsWith(_hexPrefix, StringComparison.OrdinalIgnoreCase))
                digits = digits[_hexPrefix.Length..];

            if (digits.Length == 0 || !digits.All(Uri.IsHexDigit))
                throw new FormatException($"'{value}' is not a hexadecimal value.");

            return _hexPrefix + digits.ToUpperInvariant().PadLeft(2, '0');
        }
    }
}
