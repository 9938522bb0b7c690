/*
 * Checks ParameterBase, whose default, minimum and maximum are read back as text. CoerseValues
 * parses them by DataType, repairs unparsable or crossed limits, and pulls the default into range.
 * SetRanges resets the limits to the type's own. GetParameterInitialValue picks a starting value.
 * The GetValue tests use ParamValue, a plain IParamValue, to check that the text comes back as the
 * type's natural .NET value.
 */
using IDEA.CommonModels.Extensions;
using IDEA.CommonModels.Interfaces;
using IDEA.CommonModels.Parameter;
using IDEA.MVVM;

namespace IDEA.CommonModels.Tests;

public class ParameterTests
{
    [Fact]
    public void ParameterBase_CoercesItsValuesIntoRange()
    {
        var parameter = new ParameterBase("Voltage", DataType.Integer, defaultValue: 5000, minValue: -1000, maxValue: 1000, units: null);

        // A default of 5000 is above the maximum of 1000, so coercion clamps it to "1000". Null
        // units become an empty string.
        parameter.CoerseValues();

        Assert.Equal("1000", parameter.DefaultValue);
        Assert.Equal("1000", ParameterBase.GetParameterInitialValue(parameter));
        Assert.Equal(string.Empty, parameter.UnitOfMeasure);
    }

    [Fact]
    public void ParameterBase_StoresEnumDefaultsAsTheirNumber()
    {
        // An enum default is stored as its number, so Even becomes "2", and EnumSource takes the
        // enum type's name. A string default for an enum parameter throws.
        var parameter = new ParameterBase("Parity", DataType.Enumeration, defaultValue: ParityType.Even, enumType: typeof(ParityType));

        Assert.Equal("2", parameter.DefaultValue);
        Assert.Equal(nameof(ParityType), parameter.EnumSource);
        Assert.Throws<InvalidOperationException>(() => new ParameterBase("Parity", DataType.Enumeration, defaultValue: "Even", enumType: typeof(ParityType)));
    }

    [Fact]
    public void GetParameterInitialValue_FallsBackToMinValue()
    {
        // With no default, the initial value falls back to the minimum. A null parameter gives
        // null.
        var parameter = new ParameterBase("Count", DataType.Integer, minValue: 3);

        Assert.Equal("3", ParameterBase.GetParameterInitialValue(parameter));
        Assert.Null(ParameterBase.GetParameterInitialValue(null));
    }

    [Fact]
    public void CoerseValues_ParsesAndWritesHexadecimal()
    {
        var parameter = new ParameterBase("Mask", DataType.Hexadecimal, defaultValue: "0x10", minValue: "0x0000", maxValue: "0xFFFFFFFF");

        // The hex limits keep their digit count. The default comes out with four digits, "0x10"
        // becoming "0x0010", the same width as the minimum.
        parameter.CoerseValues();

        Assert.Equal("0x0000", parameter.MinValue);
        Assert.Equal("0xFFFFFFFF", parameter.MaxValue);
        Assert.Equal("0x0010", parameter.DefaultValue);
    }

    [Fact]
    public void CoerseValues_RepairsUnparsableAndCrossedLimits()
    {
        var unparsable = new ParameterBase("Gain", DataType.Double, defaultValue: "x", minValue: "low", maxValue: "high");
        var crossed = new ParameterBase("Count", DataType.Integer, defaultValue: 20, minValue: 50, maxValue: 10);
        var text = new ParameterBase("Label", DataType.String, defaultValue: "a", minValue: "z");

        // Unparsable double limits fall back to -1000.0 and 1000.0, and the default falls back to
        // the minimum. For the crossed integer limits (minimum 50, maximum 10), all three values
        // end at 10. String parameters keep their text as given.
        unparsable.CoerseValues();
        crossed.CoerseValues();
        text.CoerseValues();

        Assert.Equal(("-1000.0", "1000.0", "-1000"), (unparsable.MinValue, unparsable.MaxValue, unparsable.DefaultValue));
        Assert.Equal(("10", "10", "10"), (crossed.MinValue, crossed.MaxValue, crossed.DefaultValue));
        Assert.Equal(("z", "a"), (text.MinValue, text.DefaultValue));
    }

    [Fact]
    public void SetRanges_OverwritesLimitsWithTheTypeDefaults()
    {
        var hex = new ParameterBase("Mask", DataType.Hexadecimal, defaultValue: "0x10", minValue: "0x01", maxValue: "0x20");
        var message = new ParameterBase("Prompt", DataType.Message, defaultValue: "Hello", minValue: 1);
        var count = new ParameterBase("Count", DataType.UnsignedInt, defaultValue: 5u);

        hex.SetRanges();
        message.SetRanges();
        count.SetRanges();

        // SetRanges replaces the given limits with each type's own: 0x0000 to 0xFFFFFFFF for hex,
        // empty for Message, and 0 to 10000 for UnsignedInt. Each default is reset to the new
        // minimum.
        Assert.Equal(("0x0000", "0xFFFFFFFF", "0x0000"), (hex.MinValue, hex.MaxValue, hex.DefaultValue));
        Assert.Equal((string.Empty, string.Empty, string.Empty), (message.MinValue, message.MaxValue, message.DefaultValue));
        Assert.Equal(("0", "10000", "0"), (count.MinValue, count.MaxValue, count.DefaultValue));
    }

    /// <summary>
    /// Each row pairs a type and its text with the object GetValue returns. Hexadecimal stays as
    /// text, Byte accepts "0x0A", and Message gives null.
    /// </summary>
    [Theory]
    [InlineData(DataType.Integer, "-7", -7)]
    [InlineData(DataType.Byte, "0x0A", (byte)10)]
    [InlineData(DataType.Boolean, "True", true)]
    [InlineData(DataType.UnsignedInt, "7", 7u)]
    [InlineData(DataType.Hexadecimal, "0x0A", "0x0A")]
    [InlineData(DataType.Message, "Hello", null)]
    public void GetValue_ReturnsTheValueInItsNaturalType(DataType type, string value, object? expected)
    {
        var paramValue = new ParamValue { ParameterKey = new ParameterBase("P", type), Value = value };

        Assert.Equal(expected, paramValue.GetValue());
    }

    [Fact]
    public void GetValue_ReturnsTheSelectedEnumContextAndThrowsOnBadText()
    {
        var enumeration = new ParamValue
        {
            ParameterKey = new ParameterBase("P", DataType.Enumeration),
            Value = "ignored",
            SelectedEnumValue = ParityTypeHelper.GetParityDictionary()[ParityType.Odd],
        };
        var integer = new ParamValue { ParameterKey = new ParameterBase("P", DataType.Integer), Value = "seven" };

        // For an enumeration, the selected wrapper's Context is returned and Value is ignored.
        // Text that does not parse as the parameter's type throws FormatException.
        Assert.Equal(ParityType.Odd, enumeration.GetValue());
        Assert.Throws<FormatException>(() => integer.GetValue());
    }

    private sealed class ParamValue : IParamValue
    {
        public IParameter ParameterKey { get; set; }
        public string Value { get; set; }
        public ObjectWrapperModel SelectedEnumValue { get; set; }
        public int? DataId { get; set; }
        public object? CustomData { get; set; }
    }
}
