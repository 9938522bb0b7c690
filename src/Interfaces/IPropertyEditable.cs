/*
 * Pairs an editable string value with the parameter that keys it.
 */
namespace IDEA.CommonModels.Interfaces;

public interface IPropertyEditable
{
    IParameter ParameterKey { get; set; }
    string Value { get; set; }
}
