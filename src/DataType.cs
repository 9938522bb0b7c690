namespace IDEA.CommonModels
{
    /// <summary>
    /// Enumerates all the supported underlying data types for <see cref="IParameter{T}"/> objects.
    /// </summary>
    public enum DataType
    {
        /// <summary>
        ///  A standard int32.
        /// </summary>
        Integer = 1,

        /// <summary>
        /// Double precission 64-bits floating point.
        /// </summary>
        Double,

        /// <summary>
        /// A simple 8-bit byte.
        /// </summary>
        Byte,

        /// <summary>
        /// A standard boolean.
        /// </summary>
        Boolean,

        /// <summary>
        /// A standard string.
        /// </summary>
        String,

        /// <summary>
        /// Represents a table on which multiple tests can be found.
        /// </summary>
        TableData,

        /// <summary>
        /// Represents a message that is displayed to be read by a human.
        /// The message string can contain parameters in the form of @(paramname)@ and key bindings in the
        /// form of &lt;keyname&gt; (brackets instead of parenthesis)
        /// </summary>
        Message,

        /// <summary>
        /// Denotes the value is an enumeration of other values and embeds.
        /// </summary>
        Enumeration,

        /// <summary>
        /// Filesystem path.
        /// </summary>
        Path,

        /// <summary>
        /// An 32 bit unsigned integer.
        /// </summary>
        UnsignedInt,

        /// <summary>
        /// An object that is not one of the primitive value types above.
        /// </summary>
        /// <remarks>Unrecommended due to serialization issues.</remarks>
        Custom,

        /// <summary>
        /// A mapped key for an Emulated Key Stroke.
        /// </summary>
        Key,

        /// <summary>
        /// User input that requires an hexadecimal format.
        /// </summary>
        Hexadecimal,

        /// <summary>
        /// Result from a <see cref="TETestStep"/> that was run by SPHINX.
        /// </summary>
        VstepResult,

        /// <summary>
        /// Renders a color picker.
        /// </summary>
        Color,

        /// <summary>
        /// Defines minimum and maximum HSV limits for the color sensor.
        /// </summary>
        HSVLimits
    }
}
