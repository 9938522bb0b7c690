namespace IDEA.CommonModels
{
    /// <summary>
    /// Backed by byte so it fits one byte. The explicit numbers 0 to 5 fix each mode's stored
    /// value, so members must not be renumbered.
    /// </summary>
    public enum ParityType : byte
    {
        /// <summary>
        /// No parity.
        /// </summary>
        None = 0,

        /// <summary>
        /// Odd Parity
        /// </summary>
        Odd = 1,

        /// <summary>
        /// Even Parity.
        /// </summary>
        Even = 2,

        /// <summary>
        /// Invert Minimum Value (i.e 0x00 = 0xFF)
        /// </summary>
        IsMin = 3,

        /// <summary>
        /// Invert Maximum Value (i.e 0xFF = 0x00)
        /// </summary>
        IsMax = 4,

        /// <summary>
        /// User-defined logic. Not handled by the platform.
        /// </summary>
        Custom = 5
    }
}
