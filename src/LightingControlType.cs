namespace IDEA.CommonModels
{
    /// <summary>
    /// Lighting control kinds; only the rectangular vision lamp is defined.
    /// </summary>
    public enum LightingControlType
    {
        /// <summary>
        /// Rectangular Vision Lamp.
        /// </summary>
        RectangularVisionLamp = 0,
    }
}
