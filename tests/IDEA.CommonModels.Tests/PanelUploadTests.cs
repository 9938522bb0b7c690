/*
 * Checks PanelUnitTestRun.Create on the sample upload: one run per unit in unit order, merged
 * timing and steps, the spread of a shared scope's failure, the duration rule for ordinary runs,
 * and the errors for bad input. Variants of the upload are made by string replacement in the
 * sample JSON.
 */
using IDEA.CommonModels.TestRuns.Panel;

namespace IDEA.CommonModels.Tests;

public class PanelUploadTests
{
    [Fact]
    public void Create_SplitsTheUploadIntoOneRunPerUnit()
    {
        var runs = PanelUploadSample.Runs();

        Assert.Equal(new[] { "SN-A", "SN-B" }, runs.Select(run => run.SerialCode));
        var first = runs[0];
        Assert.Equal((0, "Board", 80d), (first.Nest, first.ScriptName, first.DurationInSeconds));
        Assert.Equal(new DateTime(2026, 12, 1, 10, 1, 20), first.EndTime);
        Assert.Equal(new[] { "Power", "Flash" }, first.StepResults.Select(step => step.StepName));
        Assert.Null(first.Tester);
    }

    [Fact]
    public void Create_FailsEveryUnitOfANestWhoseSharedScopeFails()
    {
        var runs = PanelUploadSample.Runs();

        Assert.All(runs, run => Assert.False(run.Passed));
        Assert.Equal("Fixture open", runs[0].ErrorDetails);
        // The unit's own error comes first, then the shared scope's error, joined by
        // Environment.NewLine.
        Assert.Equal($"Current too high{Environment.NewLine}Fixture open", runs[1].ErrorDetails);
    }

    [Fact]
    public void Create_TakesTheFirstPortionsDurationForAnOrdinaryRun()
    {
        // Inserting IsOrdinaryRun before Units changes the duration to 30 seconds, that of the
        // first portion's scope, instead of the 80-second span.
        var upload = new PanelUpload(PanelUploadSample.Json.Replace("\"Units\"", "\"IsOrdinaryRun\": true, \"Units\""));

        var run = PanelUnitTestRun.Create(upload)[0];

        Assert.Equal(30d, run.DurationInSeconds);
    }

    [Fact]
    public void Create_ThrowsForAUnitWithoutScopes()
    {
        // The replacement only matches the Units entry, so the unit becomes index 7, which no
        // scope refers to, and Create rejects it.
        var upload = new PanelUpload(PanelUploadSample.Json.Replace("\"UnitIndex\": 1, \"VirtualNestIndex\"", "\"UnitIndex\": 7, \"VirtualNestIndex\""));

        Assert.Throws<InvalidOperationException>(() => PanelUnitTestRun.Create(upload));
        Assert.Throws<ArgumentNullException>(() => PanelUnitTestRun.Create(null));
    }
}
