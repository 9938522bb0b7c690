/*
 * Exposes one CSV test run column: a required title, plus nullable value, result, time, details
 * and errors text.
 */
namespace IDEA.CommonModels.Interfaces.Export;

public interface ICSVTestRunColumn
{
    string Title { get; }
    string? Value { get; }
    string? Result { get; }
    string? Time { get; }
    string? Details { get; }
    string? Errors { get; }
}
