/*
 * Stores a rectangle as its four edges and derives corners, width, height and size from them; Top
 * is the smaller Y, so Y grows downward and Height is Bottom minus Top.
 */
using System.Collections.Generic;
using System.Linq;

namespace IDEA.CommonModels.Geometry
{
    /// <summary>
    /// Defines a rectangle using floating-point coordinates.
    /// </summary>
    public struct RectD
    {
        public double Left { get; }

        public double Right { get; }

        public double Top { get; }

        public double Bottom { get; }

        public PointD TopLeft => new PointD(Left, Top);

        public PointD TopRight => new PointD(Right, Top);

        public PointD BottomLeft => new PointD(Left, Bottom);

        public PointD BottomRight => new PointD(Right, Bottom);

        public double Width => Right - Left;

        public double Height => Bottom - Top;

        public PointD Location => TopLeft;

        public SizeD Size => new SizeD(Width, Height);

        public RectD(PointD position, SizeD size) : this(position.X, position.Y, size.Width, size.Height) { }

        /// <summary>
        /// Edges are stored rather than size: x 2, y 1, width 3, height 4 gives Right 5 and Bottom
        /// 5, and Width recomputes 3.
        /// </summary>
        public RectD(double x, double y, double width, double height)
        {
            Left = x;
            Top = y;
            Right = x + width;
            Bottom = y + height;
        }

        /// <summary>
        /// Orders the coordinates so any two opposite corners work: (5,1) and (2,4) give Left 2,
        /// Top 1, Right 5, Bottom 4.
        /// </summary>
        public RectD(PointD pointOne, PointD pointTwo)
        {
            var pointList = new List<PointD>() { pointOne, pointTwo };

            Left = pointList.Min(p => p.X);
            Top = pointList.Min(p => p.Y);
            Right = pointList.Max(p => p.X);
            Bottom = pointList.Max(p => p.Y);
        }

        public static RectD Empty => new RectD();
    }
}
