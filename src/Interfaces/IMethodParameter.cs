/*
 * Describes a named method parameter: its data type, default, min and max values held as strings,
 * optionality and position.
 */
namespace IDEA.CommonModels.Interfaces;

public interface IMethodParameter : INameData
{
    DataType DataType { get; set; }
    string? DefaultValue { get; set; }
    bool IsOptional { get; set; }
    string? MaxValue { get; set; }
    string? MinValue { get; set; }
    int Position { get; set; }
}
