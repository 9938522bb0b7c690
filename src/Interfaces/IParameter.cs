/*
 * Describes a parameter: name, data type, default, min and max held as strings, parity, enum
 * source, user-changeable flag, delay and position. IsJudgement is read-only here, and each
 * parameter exposes its values and its data source options.
 */
using IDEA.MVVM;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace IDEA.CommonModels.Interfaces;

public interface IParameter
{
    string Name { get; set; }
    DataType DataType { get; set; }
    string? DefaultValue { get; set; }
    string? MinValue { get; set; }
    string? MaxValue { get; set; }
    ParityType Parity { get; set; }
    string? EnumSource { get; set; }
    bool IsUserChangeable { get; set; }
    bool IsJudgement { get; }
    int Delay { get; set; }
    int Position { get; set; }
    IEnumerable<IParamValue> ParameterValues { get; }
    ObservableCollection<ObjectWrapperModel> DataSourceOptions { get; set; }
}
