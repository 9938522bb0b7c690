/*
 * Builds text reports and CSV exports from PanelUploadSample runs. Run index 1 is the failed run,
 * with a passed "Power" step and a failed "Current" step. The tests cover the report layout,
 * filtering by print mode, per-step lines and the CSV row layout.
 */
using IDEA.CommonModels.Export.CSV;
using IDEA.CommonModels.Reporting;
using IDEA.CommonModels.TestRuns.Panel;

namespace IDEA.CommonModels.Tests;

public class ReportTests
{
    [Fact]
    public void GenerateTestRunReport_ListsTheRunAndItsSteps()
    {
        var run = PanelUploadSample.Runs()[1];

        string report = TestRunReportUtilities.GenerateTestRunReport(run, TestRunPrintMode.AllTests, new PanelTester("ICT-1", "SN-9", "Line 3"), printErrorNode: true).Text;

        Assert.StartsWith("--- iDEA TestExecutive v2 ---", report);
        Assert.Contains("Production Line: \"Line 3\"", report);
        Assert.Contains("Script: \"Board\"", report);
        Assert.Contains("Nest: 2", report);
        Assert.Contains("Code: \"SN-B\"", report);
        Assert.Contains($"Error: \"Current too high{Environment.NewLine}Fixture open\".", report);
        // A 0.5 s duration is printed with three decimals as "0.500 s".
        Assert.Contains("Power - Passed (0.500 s)", report);
        // In the full report a failed step line has no FailType suffix, unlike GetStepResultReport
        // below.
        Assert.Contains("Current - Failed (0.050 s): \"1.2 A, limit 1 A\"", report);
        Assert.EndsWith($"--- Test Report END    ---{Environment.NewLine}", report);
    }

    [Fact]
    public void GenerateTestRunReport_FiltersByPrintMode()
    {
        var failedRun = PanelUploadSample.Runs()[1];

        // Disabled gives an empty report even for a null run. PassedTests on a run that has a
        // failed step also gives nothing.
        Assert.True(TestRunReportUtilities.GenerateTestRunReport(null, TestRunPrintMode.Disabled).IsEmpty);
        Assert.True(TestRunReportUtilities.GenerateTestRunReport(failedRun, TestRunPrintMode.PassedTests).IsEmpty);
        // FailedTests keeps only failed steps and leaves out the run's error line.
        string failedOnly = TestRunReportUtilities.GenerateTestRunReport(failedRun, TestRunPrintMode.FailedTests).Text;
        Assert.Contains("Current - Failed", failedOnly);
        Assert.DoesNotContain("Power", failedOnly);
        Assert.DoesNotContain("Error:", failedOnly);
        // Without a print mode, a null run throws instead of giving an empty report.
        Assert.Throws<ArgumentNullException>(() => TestRunReportUtilities.GenerateTestRunReport(null));
        // An undefined print mode value is rejected.
        Assert.Throws<ArgumentOutOfRangeException>(() => TestRunReportUtilities.GenerateTestRunReport(failedRun, (TestRunPrintMode)9));
    }

    [Fact]
    public void StepReports_AddTheFailTypeOfFailedSteps()
    {
        var steps = PanelUploadSample.Runs()[1].StepResults.ToList();

        Assert.Equal("Power - Passed (0.500 s)", TestRunReportUtilities.GetStepResultReport(steps[0]));
        // Only the failed step gets " - FailType: <MethodExecution>" appended.
        Assert.Equal("Current - Failed (0.050 s): \"1.2 A, limit 1 A\" - FailType: <MethodExecution>", TestRunReportUtilities.GetStepResultReport(steps[1]));
        string sample = TestRunReportUtilities.GenerateDefaultReportText();
        Assert.Contains("Script: \"iDEA Script\"", sample);
        Assert.Contains("Step2 - Failed (0.050 s)", sample);
    }

    [Fact]
    public void Generate_WritesSixRowsForEachRun()
    {
        // GetTempFileName creates the file. It is deleted right after reading, before any
        // assertion can fail.
        string path = Path.GetTempFileName();
        var runs = PanelUploadSample.Runs();

        new TestRunCSVReportGenerator(runs, path).Generate();

        string[] lines = File.ReadAllLines(path);
        File.Delete(path);
        Assert.Equal(12, lines.Length);
        Assert.Equal("Serial,Description,Power,Flash", lines[0]);
        Assert.Equal("SN-A,Value,,", lines[1]);
        Assert.Equal("Board,Result,P,P", lines[2]);
        // CSV times drop the fixed three decimals of the text report, for example "0.25 s".
        Assert.Equal("80 s,Time,0.25 s,20 s", lines[3]);
        Assert.Equal("Serial,Description,Power,Current", lines[6]);
        // The slice skips the first cell, which is not asserted. The comma in "1.2 A, limit 1 A"
        // became a space, giving two spaces, so the cell does not split.
        Assert.Equal(",Details,,1.2 A  limit 1 A", lines[10][lines[10].IndexOf(',')..]);
        // The newline in the error is replaced by as many spaces as Environment.NewLine has
        // characters: one on Linux, two on Windows.
        Assert.Equal($"Current too high{new string(' ', Environment.NewLine.Length)}Fixture open,Errors,,", lines[11]);
        // An empty run list fails in the constructor, before Generate is called.
        Assert.Throws<InvalidOperationException>(() => new TestRunCSVReportGenerator([], path));
    }
}
