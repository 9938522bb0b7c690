/*
 * Summary column for one test run. Under the shared row labels it holds "Serial" as title, the
 * serial code as value, the script name as result, the duration as "N s" time, the start time as
 * details and the error details as errors. Null strings become empty.
 */
using System;
using IDEA.CommonModels.Interfaces;
using IDEA.CommonModels.Interfaces.Export;

namespace IDEA.CommonModels.Export;

public class CSVFirstTestRunColumn : ICSVTestRunColumn
{
    public string Title { get; private set; }

    public string Value { get; private set; }

    public string Result { get; private set; }

    public string Time { get; set; }

    public string Details { get; private set; }

    public string Errors { get; private set; }

    public CSVFirstTestRunColumn(ITETestRun testRun)
    {
        if (testRun == null)
            throw new ArgumentNullException(nameof(testRun));

        Title = "Serial";
        Result = testRun.ScriptName ?? string.Empty;
        Value = testRun.SerialCode ?? string.Empty;
        Errors = testRun.ErrorDetails ?? string.Empty;
        Details = testRun.StartTime.ToString() ?? string.Empty;
        Time = $"{testRun.DurationInSeconds} s";
    }
}
