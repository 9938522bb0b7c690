using System;

namespace IDEA.Utilities
{
    /// <summary>
    /// Range checks for comparable values.
    /// </summary>
    public static class ComparableExtensions
    {
        /// <summary>
        /// True when <paramref name="value"/> lies between <paramref name="min"/> and
        /// <paramref name="max"/>, both ends included.
        /// </summary>
        public static bool IsInRange<T>(this T value, T min, T max) where T : IComparable<T>
        {
            return value.CompareTo(min) >= 0 && value.CompareTo(max) <= 0;
        }
    }
}
