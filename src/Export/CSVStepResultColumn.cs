/*
 * Column for one step result. It holds the step name as title, "P" for a pass or "F" for a fail as
 * result, the duration as "N s" time, and the details. Value and errors are always empty, and null
 * strings become empty.
 */
using System;
using IDEA.CommonModels.Interfaces;
using IDEA.CommonModels.Interfaces.Export;

namespace IDEA.CommonModels.Export;

public class CSVStepResultColumn : ICSVTestRunColumn
{
    public string Title { get; private set; }

    public string Value { get; private set; }

    public string Result { get; private set; }

    public string Time { get; private set; }

    public string Details { get; private set; }

    public string Errors { get; private set; }

    public CSVStepResultColumn(ITEStepResult stepResult)
    {
        if (stepResult == null)
            throw new ArgumentNullException(nameof(stepResult));

        Result = stepResult.Passed ? "P" : "F";
        Time = $"{stepResult.DurationInSeconds} s";
        Title = stepResult.StepName ?? string.Empty;
        Details = stepResult?.Details ?? string.Empty;
        Errors = string.Empty;
        Value = string.Empty;
    }
}
