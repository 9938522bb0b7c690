using IDEA.CommonModels;
using IDEA.CommonModels.Export.CSV;
using IDEA.CommonModels.Reporting;
using IDEA.CommonModels.TestRuns.Panel;

// Splits one panel upload into a test run per unit, prints each run's text report and writes the
// CSV report of all runs.
if (args.Length < 2)
{
    Console.WriteLine("Usage: dotnet run --project example -- <panel-upload.json> <report.csv>");
    return 1;
}

var runs = PanelUnitTestRun.Create(new PanelUpload(File.ReadAllText(args[0])));

foreach (var run in runs)
{
    Console.WriteLine(TestRunReportUtilities.GenerateTestRunReport(run, TestRunPrintMode.AllTests, run.Tester, printErrorNode: true));
}

new TestRunCSVReportGenerator(runs, args[1]).Generate();
Console.WriteLine($"CSV report of {runs.Count} runs written to {args[1]}");
return 0;
