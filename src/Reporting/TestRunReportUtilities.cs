/*
 * Turns a test run and its step results into a plain-text report. GenerateTestRunReport uses the
 * print mode to decide between an empty report and a call to CreateValidReport. CreateValidReport
 * writes a header with the time, the optional tester identity, script, nest, code and error, then
 * one line per step from the minimal step formatter, then a closing marker.
 * GenerateDefaultReportText sends a fixed sample run, built from the private SimpleTestRun and
 * SimpleStepResult classes, through the same report builder, so its output shows the layout of
 * real reports.
 */
using System;
using System.Text;
using IDEA.CommonModels.Interfaces;
using Serilog;
using System.Collections.Generic;
using IDEA.CommonModels.Tests;
using System.Linq;

namespace IDEA.CommonModels.Reporting
{
    public class TestRunReportUtilities
    {
        /// <summary>
        /// The sample run is marked failed yet holds two passed steps and one failed one.
        /// </summary>
        public static string GenerateDefaultReportText(ITesterDefinition tester = null)
        {

            // Nest is zero-based here and the header adds one, so this sample prints as "Nest: 1".
            ITETestRun testRun = new SimpleTestRun()
            { 
                ScriptName = "iDEA Script",
                Nest = 0,
                Passed = false,
                StepResults = new List<SimpleStepResult>
                {
                    new SimpleStepResult()
                    {
                        // Durations print with three decimals, so these steps show as 0.000, 0.100
                        // and 0.050 s.
                        Passed = true,
                        StepName = "Main",
                        DurationInSeconds = 0
                    },
                    new SimpleStepResult
                    {
                        Passed = true,
                        StepName = "Step",
                        DurationInSeconds = 0.1
                    },
                    new SimpleStepResult
                    {

                        Passed = false,
                        StepName = "Step2",
                        DurationInSeconds = 0.05
                    },
                }
            };


            // Calls CreateValidReport directly, bypassing the mode gate in GenerateTestRunReport.
            // printErrorNode keeps its false default, so no error line is printed.
            return CreateValidReport(testRun, TestRunPrintMode.AllTests, tester).Text;
        }

        /// <summary>
        /// Passed and Failed modes gate on the run's overall Passed flag. A run whose result does
        /// not match the mode yields an empty report rather than a filtered one.
        /// </summary>
        public static TestExecReport GenerateTestRunReport(ITETestRun testRun, TestRunPrintMode options = TestRunPrintMode.AllTests, ITesterDefinition tester = null, bool printErrorNode = false)
        {
            switch (options)
            {
                case TestRunPrintMode.Disabled:
                    // Disabled returns before testRun is touched, so a null run gives an empty
                    // report here instead of an exception.
                    Log.Information("TE reporting is disabled.");
                    return TestExecReport.CreateEmptyReport();

                case TestRunPrintMode.PassedTests:
                    // testRun must be non-null here because it is read before CreateValidReport's
                    // null check. A passing run prints every step, since steps are only filtered
                    // out in FailedTests mode.
                    if (!testRun.Passed)
                        return TestExecReport.CreateEmptyReport();
                    return CreateValidReport(testRun, options, tester, printErrorNode);

                case TestRunPrintMode.FailedTests:
                    // A failing run prints only its failed steps, and a passing run gives an empty
                    // report.
                    if (testRun.Passed)
                        return TestExecReport.CreateEmptyReport();
                    return CreateValidReport(testRun, options, tester, printErrorNode);

                case TestRunPrintMode.AllTests:
                    return CreateValidReport(testRun, options, tester, printErrorNode);

                default:
                    // Reached only for a value outside the four handled names, such as an integer
                    // cast to TestRunPrintMode.
                    throw new ArgumentOutOfRangeException($"Report generation option '{options}' is not valid.");
            }
        }

        private static TestExecReport CreateValidReport(ITETestRun testRun, TestRunPrintMode options, ITesterDefinition tester = null, bool printErrorNode = false)
        {
            if (testRun == null)
                throw new ArgumentNullException(nameof(testRun));

            StringBuilder report = new StringBuilder();

            report.AppendLine("--- iDEA TestExecutive v2 ---");
            report.AppendLine("--- Test Report START  ---");
            // Local time formatted in the current culture: day, full month name, year, then
            // 12-hour time with the AM/PM designator.
            report.AppendLine(DateTime.Now.ToString("dd/MMMM/yyyy h:mm:ss tt"));
            if (tester != null)
            {
                report.AppendLine($"System Name: \"{tester.Name}\"");
                report.AppendLine($"System S/N:  \"{tester.SerialNumber}\"");
                report.AppendLine($"Production Line: \"{tester.ProductionLine}\"");
            }
            report.AppendLine($"Script: \"{testRun.ScriptName}\"");
            // Stored zero-based and printed one-based, so Nest 0 shows as "Nest: 1".
            report.AppendLine($"Nest: {testRun.Nest + 1}");

            if (!string.IsNullOrEmpty(testRun.SerialCode))
                report.AppendLine($"Code: \"{testRun.SerialCode}\"");

            // The error line needs both non-blank ErrorDetails and printErrorNode set to true.
            if (!string.IsNullOrWhiteSpace(testRun.ErrorDetails) && printErrorNode)
                report.AppendLine($"Error: \"{testRun.ErrorDetails}\".");

            // The blank line separates the header from the step lines.
            report.AppendLine();

            // If the run has no steps, the report goes straight from this blank line to the end
            // marker.
            AddStepResultsToContent(testRun.StepResults, options, ref report);

            report.AppendLine("--- Test Report END    ---");

            // The header lines are always appended, so the text is never blank and CreateReport's
            // whitespace check cannot throw here.
            return TestExecReport.CreateReport(report.ToString());
        }

        private static void AddStepResultsToContent(IEnumerable<ITEStepResult> stepResults, TestRunPrintMode options, ref StringBuilder builder)
        {
            // A null or empty step list adds nothing. Only the top-level steps are printed; the
            // loop never visits a step's Children.
            if (stepResults == null || !stepResults.Any())
                return;

            foreach (ITEStepResult stepResult in stepResults)
            {
                // Only FailedTests drops passed steps, while PassedTests and AllTests keep every
                // step.
                if (options.Equals(TestRunPrintMode.FailedTests) && stepResult.Passed)
                    continue;

                builder.AppendLine(GeStepResultMinimalReport(stepResult));
            }
        }

        /// <summary>
        /// Produces lines like "Step - Passed (0.100 s)" and appends ': "details"' when Details is
        /// non-empty. F3 rounds to three decimals and uses the current culture's decimal separator.
        /// </summary>
        public static string GeStepResultMinimalReport(ITEStepResult stepResult)
        {
            StringBuilder builder = new StringBuilder();

            builder.Append(stepResult.StepName);
            builder.Append(" - ");
            builder.Append(stepResult.Passed ? "Passed" : "Failed");
            builder.Append(" (");
            builder.AppendFormat("{0:F3}", stepResult.DurationInSeconds);
            builder.Append(" s)");

            // Only printed if we got a detail
            if (!string.IsNullOrEmpty(stepResult.Details))
            {
                builder.Append(": \"");
                builder.Append(stepResult.Details);
                builder.Append('\"');
            }

            return builder.ToString();
        }

        /// <summary>
        /// Adds the fail type for failed steps, for example "Step2 - Failed (0.050 s) - FailType:
        /// &lt;value&gt;". A null FailType appends nothing, giving "FailType: &lt;&gt;".
        /// </summary>
        public static string GetStepResultReport(ITEStepResult stepResult)
        {
            StringBuilder builder = new StringBuilder();

            builder.Append(GeStepResultMinimalReport(stepResult));

            if(!stepResult.Passed)
            {
                builder.Append(" - ");

                builder.Append("FailType: <");
                builder.Append(stepResult.FailType);
                builder.Append('>');
            }

            return builder.ToString();
        }

        /// <summary>
        /// Init-only ITETestRun used only to build the sample report; any member left unset keeps
        /// its default value.
        /// </summary>
        private class SimpleTestRun : ITETestRun
        {
            public int Nest { get; init; }
            public string ScriptName { get; init; }
            public string SerialCode { get; init; }
            public bool Passed { get; init; }
            public string ErrorDetails { get; init; }
            public double DurationInSeconds { get; init; }
            public DateTime StartTime { get; init; }
            public DateTime EndTime { get; init; }
            public IEnumerable<ITEStepResult> StepResults { get; init; }
        }

        /// <summary>
        /// Init-only step result for the sample. Its explicit interface members expose the typed
        /// Parent and Children in their ITEStepResult forms.
        /// </summary>
        private class SimpleStepResult : ITEStepResult
        {
            public int Position { get; init; }
            public bool Passed { get; init; }
            public StepFailType? FailType { get; init; }
            public string StepName { get; init; }
            public string MethodName { get; init; }
            public string StateName { get; init; }
            public int Attempts { get; init; }
            public DateTime StartTime { get; init; }
            public double DurationInSeconds { get; init; }
            public string Details { get; init; }
            public StepTimeoutState TimeoutCondition { get; init; }
            public StepMaxAttemptsState MaxAttemptsCondition { get; init; }
            public SimpleStepResult Parent { get; init; }
            ITEStepResult ITEStepResult.Parent => Parent;
            public IEnumerable<SimpleStepResult> Children { get; init; }
            IEnumerable<ITEStepResult> ITEStepResult.Children => Children;
        }
    }
}
