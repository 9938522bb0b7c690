namespace IDEA.CommonModels.Geometry
{
    /// <summary>
    /// Represents the size (width and height) of an rectangle or ellipse using double.
    /// </summary>
    public struct SizeD
    {
        public double Width { get; set; }

        public double Height { get; set; }

        /// <summary>
        /// Empty has zero width and height; negative sizes are not rejected anywhere here.
        /// </summary>
        public static SizeD Empty { get => new SizeD(); }

        public SizeD(double width, double height)
        {
            Width = width;
            Height = height;
        }
    }
}
