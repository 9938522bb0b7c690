/*
 * Checks the DataType helper extensions: the default text, .NET type and editor class each type
 * maps to, the import limits, the mapping of legacy types, and the lookup dictionaries that wrap
 * enum values in ObjectWrapperModel. ConvertTo is tested both on input it can normalise and on
 * input it cannot parse, where it falls back to the type's default text.
 */
using IDEA.CommonModels.Editor;
using IDEA.CommonModels.Extensions;

namespace IDEA.CommonModels.Tests;

public class DataTypeTests
{
    [Fact]
    public void DataTypeHelpers_MapEachTypeToItsValuesAndClasses()
    {
        Assert.Equal("0", DataType.Integer.ToStringValue());
        Assert.Equal("42", DataType.Integer.ConvertTo(" 42 "));
        Assert.Equal(typeof(uint), DataType.UnsignedInt.ToType());
        Assert.Equal(typeof(EditorUnsignedItem), DataType.Byte.ToSystemDataTableType());
        Assert.Equal(int.MinValue, DataType.Integer.GetImportingMinValue());
        Assert.Equal(byte.MaxValue, DataType.Byte.GetImportingMaxValue());
        Assert.Equal(string.Empty, DataType.Path.GetImportingDefaultValue());
        Assert.Equal(typeof(double), DataType.Double.GetDataTypeType());
        // With considerMssgDataType set, the legacy Blob maps to Message. Without it, the test
        // further down expects Key.
        Assert.Equal(DataType.Message, LegacyDataType.Blob.ToDataType(considerMssgDataType: true));

        var dataTypes = DataTypeHelper.GetDataTypesDictionary();
        // The dictionary has one entry per DataType value, keyed by that value. Name holds the
        // label and Context holds the value itself.
        Assert.Equal(Enum.GetValues<DataType>().Length, dataTypes.Count);
        Assert.Equal(DataType.Hexadecimal, dataTypes[DataType.Hexadecimal].Context);
        Assert.Equal("Hexadecimal", dataTypes[DataType.Hexadecimal].Name);
        Assert.Equal(ParityType.Even, ParityTypeHelper.GetParityDictionary()[ParityType.Even].Context);
    }

    /// <summary>
    /// Input that cannot be parsed falls back to the type's default text: "abc" as Double gives
    /// "0.0" and "0xZZ" as Hexadecimal gives "0x00". A path containing an invalid character falls
    /// back to the default folder, while a valid path is only trimmed.
    /// </summary>
    [Theory]
    [InlineData(DataType.Double, "abc", "0.0")]
    [InlineData(DataType.Integer, null, "0")]
    [InlineData(DataType.Boolean, "true", "True")]
    [InlineData(DataType.UnsignedInt, "0x10", "16")]
    [InlineData(DataType.Hexadecimal, "ff", "0xFF")]
    [InlineData(DataType.Hexadecimal, "0xZZ", "0x00")]
    [InlineData(DataType.Path, " /tmp/file.txt ", "/tmp/file.txt")]
    [InlineData(DataType.Path, "bad\0path", @"C:\iDEA\")]
    [InlineData(DataType.String, "text", "text")]
    public void ConvertTo_NormalizesOrFallsBackToTheDefaultText(DataType type, string? value, string expected)
    {
        Assert.Equal(expected, type.ConvertTo(value, logException: true));
    }

    [Fact]
    public void ToDataType_ThrowsForAnUnknownLegacyType()
    {
        Assert.Equal(DataType.Key, LegacyDataType.Blob.ToDataType());
        // 99 is not a defined LegacyDataType member, so the cast yields an unnamed value, which
        // ToDataType rejects.
        Assert.Throws<NotSupportedException>(() => ((LegacyDataType)99).ToDataType());
    }
}
