using IDEA.CommonModels.Interfaces;
using IDEA.Extensions;
using IDEA.MVVM;
using System;
using System.Collections.ObjectModel;

namespace IDEA.CommonModels.Parameter
{
    /// <summary>Represents a parameter with metadata</summary>
    public class ParameterBase : IParameter
    {
        /// <inheritdoc />
        public string Name { get; set; }

        /// <inheritdoc />
        public string MinValue { get; set; }

        /// <inheritdoc />
        public string MaxValue { get; set; }
        /// <inheritdoc />

        public string DefaultValue { get; set; }

        /// <inheritdoc />
        public DataType DataType { get; set; }
        /// <inheritdoc />

        public ParityType Parity { get; set; }
        /// <inheritdoc />

        public ObservableCollection<ObjectWrapperModel> DataSourceOptions { get; set; }
        /// <inheritdoc />

        public string EnumSource { get; set; }
        /// <inheritdoc />

        public bool IsUserChangeable { get; set; }
        public bool IsJudgement { get; set; }

        public int Position { get; set; }
        /// <inheritdoc />

        public bool IsOptional { get; set; }

        public string UnitOfMeasure { get; set; }

        public int Delay { get; set; }

        public System.Collections.Generic.IEnumerable<IParamValue> ParameterValues { get; }

        /// <summary>
        /// Leaves all strings and DataSourceOptions null, unlike the other constructor.
        /// </summary>
        public ParameterBase()
        {
        }

        /// <summary>
        /// Min and max are kept as their ToString text and stay null when not given, while a
        /// missing default becomes an empty string.
        /// </summary>
        public ParameterBase(
            string name,
            DataType dataType,
            object defaultValue = null,
            object minValue = null,
            object maxValue = null,
            ParityType parity = ParityType.None,
            bool isUserChangeable = true,
            Type enumType = null,
            bool isJudgement = false,
            bool isOptional = false,
            string units = null,
            int position = 0)
        {
            Name = name;
            Parity = parity;
            DataType = dataType;

            MinValue = minValue?.ToString();
            MaxValue = maxValue?.ToString();
            // With an enum type, the default is stored as its integer text, so a member whose
            // underlying value is 2 is stored as "2", not as its name.
            DefaultValue = GetParsedDefaultValue(defaultValue, enumType);

            IsUserChangeable = isUserChangeable;
            IsJudgement = isJudgement;
            IsOptional = isOptional;
            // Null units become empty, so UnitOfMeasure is never null after this constructor.
            UnitOfMeasure = units ?? string.Empty;
            Position = position;

            // Only the short type name is kept, without its namespace.
            EnumSource = enumType?.Name;
        }

        /// <summary>
        /// Parses the default value based on type
        /// </summary>
        /// <param name="defaultValue">The raw default value can be expected bool, int, flag, etc</param>
        /// <param name="enumType">A flag to determine whether enumeration values is expected</param>
        /// <returns>The default sentinel value</returns>
        /// <exception cref="InvalidOperationException">Expected an enum type, but cannot read the defaultValue whether it's byte, short, int, enum or a six-integer tuple</exception>
        private static string GetParsedDefaultValue(object defaultValue, Type enumType = null)
        {
            // An empty default lets GetParameterInitialValue fall back to MinValue.
            if (defaultValue == null)
                return string.Empty;

            // Without an enum type, any object is accepted and kept as its ToString text.
            if (enumType == null)
                return defaultValue.ToString();

            // With an enum type, only byte, short, int, enum or a six-int tuple are accepted;
            // anything else, such as long or string, throws. A tuple is stored as "(1, 2, 3, 4, 5,
            // 6)".
            return defaultValue switch
            {
                byte byteValue => byteValue.ToString(),
                short shortValue => shortValue.ToString(),
                int intValue => intValue.ToString(),
                Enum enumValue => Convert.ToInt32(enumValue).ToString(), // Converts Enum to integer

                Tuple<int, int, int, int, int, int> value => value.ToString(),
                _ => throw new InvalidOperationException(
                    "Enum type is defined but default value cannot be parsed properly."
                ),
            };
        }

        /// <summary>Returns initial text for a textbox/combobox based on available values</summary>
        /// <param name="parameter">Actual parameter to check if there's a default value or min value</param>
        /// <returns>The string value of the default or min value</returns>
        public static string GetParameterInitialValue(IParameter parameter) =>
            !string.IsNullOrWhiteSpace(parameter?.DefaultValue) ? parameter.DefaultValue : parameter?.MinValue;
    }
}
