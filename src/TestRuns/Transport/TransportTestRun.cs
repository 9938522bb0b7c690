using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using IDEA.CommonModels.Interfaces;

namespace IDEA.CommonModels.TestRuns.Transport;

/// <summary>
/// Provides a set of properties and methods for DTO'ization for client-server transport of an instance
/// of <see cref="ITETestRun"/> with use of Windows Communication Foundation.
/// </summary>
[DataContract(Name = "TransportTestRun", Namespace = "IDEA.CommonModels")]
public class TransportTestRun : ITETestRun
{
    /// <summary>
    /// Gets the time when suite execution started.
    /// </summary>
    [DataMember]
    public DateTime StartTime { get; set; }

    /// <summary>
    /// Gets the time when suite execution ended. If the test run is awaiting completion,
    /// then the property value represents the current time. To keep a constant
    /// value, use the DurationInSeconds property instead.
    /// </summary>
    [DataMember]
    public DateTime EndTime { get; set; }

    /// <summary>
    /// Duration of execution expressed in <b>seconds</b>
    /// </summary>
    [DataMember]
    public double DurationInSeconds { get; set; }

    /// <summary>
    /// Gets the slot (nest) that the suite was executed in. The value is same
    /// for all test runs.
    /// </summary>
    [DataMember]
    public int Nest { get; set; }

    /// <summary>
    /// Gets the name of the script that defined the run. The value is same
    /// for all test runs.
    /// </summary>
    [DataMember]
    public string ScriptName { get; set; }

    /// <summary>
    /// Gets a serial code of scanned barcode, that is responsible fot starting this test run.
    /// </summary>
    [DataMember]
    public string SerialCode { get; set; }

    /// <summary>
    /// Gets the value indicating whether the test run met its passing criteria.
    /// </summary>
    [DataMember]
    public bool Passed { get; set; }

    /// <summary>
    /// If there were any exceptions in a run, their messages are appended
    /// to this text.
    /// </summary>
    [DataMember]
    public string ErrorDetails { get; set; }

    /// <summary>
    /// A collection of results from execution of the single test suite
    /// identified by the <see cref="Nest"/> property.
    /// </summary>
    [DataMember]
    public List<TransportStepResult> StepResults { get; set; }

    /// <summary>
    /// Exposes the concrete list through the interface without copying it.
    /// </summary>
    IEnumerable<ITEStepResult> ITETestRun.StepResults => StepResults;

    /// <summary>
    /// Initializes a new instance of <see cref="TransportTestRun"/> class.
    /// </summary>
    /// <param name="testRun">An object of already defined type that implements the <see cref="ITETestRun"/> interface.</param>
    public TransportTestRun(ITETestRun testRun)
    {
        // Null input is rejected before any property is read.
        if (testRun == null)
            throw new ArgumentNullException(nameof(testRun));

        StartTime = testRun.StartTime;
        EndTime = testRun.EndTime;
        DurationInSeconds = testRun.DurationInSeconds;
        Nest = testRun.Nest;
        ScriptName = testRun.ScriptName;
        SerialCode = testRun.SerialCode;
        Passed = testRun.Passed;
        ErrorDetails = testRun.ErrorDetails;

        // Materialized with ToList so every step is validated now; one invalid step makes the
        // whole constructor throw instead of failing later during serialization.
        StepResults = GenerateSingleResultRuns(testRun.StepResults).ToList();
    }

    /// <summary>
    /// Wraps each step in a TransportStepResult, keeping the input order. As an iterator, its null
    /// check runs only when enumerated, which here happens immediately through ToList.
    /// </summary>
    private static IEnumerable<TransportStepResult> GenerateSingleResultRuns(IEnumerable<ITEStepResult> stepResults)
    {
        if (stepResults == null)
            throw new ArgumentNullException(nameof(stepResults));

        // An empty input gives an empty list, not null.
        if (!stepResults.Any())
            yield break;

        foreach (var generalStepResult in stepResults)
        {
            yield return new TransportStepResult(generalStepResult);
        }
    }
}
