/*
 * Extends an editable property value with a selected enum wrapper, an optional data id and custom
 * data.
 */
using IDEA.MVVM;

namespace IDEA.CommonModels.Interfaces;

public interface IParamValue : IPropertyEditable
{
    ObjectWrapperModel SelectedEnumValue { get; set; }
    int? DataId { get; set; }
    object? CustomData { get; set; }
}
