/*
 * Writes test runs to a transposed CSV file. Each run becomes a block of six rows (title, value,
 * result, time, details and errors), and the cells of every row are columns. Each block starts
 * with the run summary column and the label column, followed by one column per step result. Blocks
 * are appended one after another with no blank line between them. The whole report is built in
 * memory and then written to Filepath in one call.
 */
using IDEA.CommonModels.Export;
using IDEA.CommonModels.Interfaces;
using IDEA.CommonModels.Interfaces.Export;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace IDEA.CommonModels.Export.CSV;

public class TestRunCSVReportGenerator
{
    private const char _elementSeparator = ',';

    /// <summary>
    /// The order of these selectors sets the row order inside each run's block, giving one row per
    /// property.
    /// </summary>
    private static readonly IEnumerable<Func<ICSVTestRunColumn, string>> _testRunExpressions = new List<Func<ICSVTestRunColumn, string>>
    {
        tr => tr.Title,
        tr => tr.Value,
        tr => tr.Result,
        tr => tr.Time,
        tr => tr.Details,
        tr => tr.Errors
    };


    /// <summary>
    /// Destination path of the report.
    /// </summary>
    public string Filepath { get; }

    public IEnumerable<ITETestRun> TestRuns { get; }

    public TestRunCSVReportGenerator(IEnumerable<ITETestRun> testRuns, string filepath)
    {
        if (testRuns == null)
            throw new ArgumentNullException(nameof(testRuns));

        // An empty collection is rejected here, so Generate always writes at least one six-row
        // block.
        if (!testRuns.Any())
            throw new InvalidOperationException("Test run collection is empty.");

        TestRuns = testRuns;
        Filepath = filepath;
    }

    public void Generate()
    {
        var reportBuilder = new StringBuilder();
        foreach (var testRun in TestRuns)
        {
            reportBuilder.Append(GenerateSingleTestRunReport(testRun));
        }
        using StreamWriter sw = File.CreateText(Filepath);
        sw.Write(reportBuilder.ToString());
    }

    private static string GenerateSingleTestRunReport(ITETestRun testRun)
    {
        var columns = GetTestReportColumns(testRun);
        var content = new StringBuilder();
        foreach (var expression in _testRunExpressions)
        {
            var row = GetRowContent(columns, expression);
            // AppendJoin places commas only between cells, and AppendLine ends the row.
            content.AppendJoin(_elementSeparator, row).AppendLine();
        }
        return content.ToString();
    }

    static IEnumerable<string> GetRowContent(IEnumerable<ICSVTestRunColumn> testRunColumns, Func<ICSVTestRunColumn, string> expression)
    {
        // Quotes, commas, carriage returns and line feeds become spaces so no value can split a
        // cell or a row. For example, a,b"c becomes "a b c".
        return testRunColumns.Select(expression)
            .Select(s => Regex.Replace(s, "(\")|(,)|(\r)|(\n)", " "));
    }

    private static IEnumerable<ICSVTestRunColumn> GetTestReportColumns(ITETestRun testRun)
    {
        if (testRun == null)
            throw new ArgumentNullException(nameof(testRun));

        // The summary column comes first and the label column second, so each row reads run value,
        // label, then the step values.
        var firstColumn = new List<ICSVTestRunColumn>
        {
            new CSVFirstTestRunColumn(testRun),
            new CSVRowDescriptionColumn(),
        };
        firstColumn.AddRange(GetStepResultsColumns(testRun));
        return firstColumn;
    }

    private static IEnumerable<ICSVTestRunColumn> GetStepResultsColumns(ITETestRun testRun)
    {
        var stepResults = testRun.StepResults.ToList();
        var stepResultArr = new ICSVTestRunColumn[stepResults.Count];
        // Each index is written by exactly one iteration, so the array keeps the original step
        // order even though it is filled in parallel.
        Parallel.For(0, stepResults.Count, (i, loopstate) =>
        {
            stepResultArr[i] = new CSVStepResultColumn(stepResults[i]);
        });
        return stepResultArr;
    }
}
