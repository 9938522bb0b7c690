/*
 * Holds a mutable pair of double coordinates that can be summed in place, compared within a
 * tolerance, rounded, and printed.
 */
using IDEA.Utilities;
using System;

namespace IDEA.CommonModels.Geometry
{
    /// <summary>
    /// Representations a point with X and Y coordinates using double components.
    /// </summary>
    public struct PointD
    {
        public double X { get; set; }

        public double Y { get; set; }

        public static PointD Empty { get => new PointD(); }

        public PointD(double x, double y)
        {
            X = x;
            Y = y;
        }

        public override string ToString() => $"{{X={Math.Round(X, 3)}, Y={Math.Round(Y, 3)}}}";

        /// <summary>
        /// Mutates this instance, so calling it on a copy, such as one returned by a property,
        /// leaves the original unchanged.
        /// </summary>
        public void Add(PointD pointD)
        {
            X = X + pointD.X;
            Y = Y + pointD.Y;
        }

        /// <summary>
        /// Each axis is checked against point ± marginError: X 1.02 against point.X 1 with margin
        /// 0.05 uses range 0.95 to 1.05.
        /// </summary>
        public bool EqualsPoint(
            PointD point,
            double marginError = 0
            )
        {
           return
                X.IsInRange(point.X - marginError, point.X + marginError) &&
                Y.IsInRange(point.Y - marginError, point.Y + marginError);
        }

        public void ApplyRounding(int decimals)
        {
            X = Math.Round(X, decimals);
            Y = Math.Round(Y, decimals);
        }
    }
}
