/*
 * Converts sample panel runs into transport objects and round-trips them through
 * DataContractSerializer. The round-trip test checks that serial, nest, pass state and step
 * details survive. The validation test checks that the constructors reject bad steps and null
 * runs.
 */
using System.Runtime.Serialization;
using IDEA.CommonModels.TestRuns.Transport;

namespace IDEA.CommonModels.Tests;

public class TransportTests
{
    [Fact]
    public void TransportTestRun_CrossesTheWireWithItsSteps()
    {
        var run = new TransportTestRun(PanelUploadSample.Runs()[1]);
        var serializer = new DataContractSerializer(typeof(TransportTestRun));
        using var stream = new MemoryStream();

        serializer.WriteObject(stream, run);
        // The stream is rewound so ReadObject starts from the XML the write just produced.
        stream.Position = 0;
        var received = (TransportTestRun)serializer.ReadObject(stream);

        // The failed run comes across with Nest 1, while the text report prints "Nest: 2" for the
        // same run.
        Assert.Equal(("SN-B", 1, false), (received.SerialCode, received.Nest, received.Passed));
        Assert.Equal(new[] { "Power", "Current" }, received.StepResults.Select(step => step.StepName));
        Assert.Equal(StepFailType.MethodExecution, received.StepResults[1].FailType);
        // The step's 0.5 s duration is carried as 500 milliseconds.
        Assert.Equal(500, received.StepResults[0].DurationInMillis);
    }

    [Fact]
    public void TransportStepResult_RejectsStepsWithoutNameOrWithNegativeDuration()
    {
        // Casting to PanelStep allows record `with` copies, each of which alters one property of a
        // valid step.
        var steps = PanelUploadSample.Runs()[0].StepResults.Cast<TestRuns.Panel.PanelStep>().ToList();

        Assert.Throws<ArgumentException>(() => new TransportStepResult(steps[0] with { StepName = " " }));
        // A negative duration is rejected just as a whitespace-only name is.
        Assert.Throws<ArgumentException>(() => new TransportStepResult(steps[0] with { DurationInSeconds = -1 }));
        Assert.Throws<ArgumentNullException>(() => new TransportTestRun(null));
    }
}
