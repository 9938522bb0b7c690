using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using IDEA.CommonModels.Interfaces;
using IDEA.CommonModels.Tests;

namespace IDEA.CommonModels.TestRuns.Transport;

/// <summary>
/// Only members marked DataMember cross the wire; DurationInMillis is derived and is not
/// serialized.
/// </summary>
[DataContract]
public class TransportStepResult : ITEStepResult
{
    /// <summary>
    /// Gets the name of the step defined at the test suite level.
    /// </summary>
    [DataMember]
    public string StepName { get; set; }

    /// <summary>
    /// Gets the time at which the step has begun
    /// </summary>
    [DataMember]
    public DateTime StartTime { get; set; }

    /// <summary>
    /// Duration of step execution expressed in <b>seconds</b>
    /// </summary>
    [DataMember]
    public double DurationInSeconds { get; set; }

    /// <summary>
    /// Step order or number, should be provided in order to allow proper sorting
    /// of steps during report generation.
    /// </summary>
    [DataMember]
    public int Position { get; set; }

    /// <summary>
    /// Gets the name of a state which performs the step.
    /// </summary>
    [DataMember]
    public string StateName { get; set; }

    /// <summary>
    /// Gets the name of a delegate inside a state method resolver which
    /// resolved and executed a state method which performed the step.
    /// </summary>
    [DataMember]
    public string MethodName { get; set; }

    /// <summary>
    /// Gets the count of attempts that this step was performed,
    /// including the first attempt.
    /// </summary>
    [DataMember]
    public int Attempts { get; set; }

    /// <summary>
    /// Gets the value indicating whether the step met its passing criteria.
    /// </summary>
    [DataMember]
    public bool Passed { get; set; }

    /// <summary>
    /// Contains additional details describing the cause or effect of a step.
    /// </summary>
    [DataMember]
    public string Details { get; set; }

    /// <summary>
    /// If this step has failed, gets the fail type.
    /// </summary>
    [DataMember]
    public StepFailType? FailType { get; private set; }

    /// <summary>
    /// If this step was marked as failed as a result of exceeding execution time,
    /// gets the info about timeout criteria and timeout duration.
    /// </summary>
    [DataMember]
    public StepTimeoutState TimeoutCondition { get; private set; }

    /// <summary>
    /// If this step was marked as failed as a result of exceeding number of attempts,
    /// gets the info about maximum allowed number of attempts for the step.
    /// </summary>
    [DataMember]
    public StepMaxAttemptsState MaxAttemptsCondition { get; private set; }

    /// <summary>
    /// Gets the parent step result in step's sub-tree.
    /// </summary>
    [DataMember]
    public TransportStepResult Parent { get; private set; }

    /// <summary>
    /// Gets the child step steps in step's sub-tree.
    /// </summary>
    [DataMember]
    public IEnumerable<TransportStepResult> Children { get; private set; }

    /// <summary>
    /// Duration of step execution expressed in <b>milliseconds</b>
    /// </summary>
    public double DurationInMillis => DurationInSeconds * 1000;

    /// <summary>
    /// Explicit interface members expose the concrete Parent and Children typed as ITEStepResult,
    /// so interface callers see the same objects.
    /// </summary>
    ITEStepResult ITEStepResult.Parent => Parent;

    IEnumerable<ITEStepResult> ITEStepResult.Children => Children;

    /// <summary>
    /// Initializes a new instance of <see cref="TransportStepResult"/> class.
    /// </summary>
    /// <param name="stepResult">Instance of a step result object to initialize
    /// <see cref="TransportStepResult"/> class with.</param>
    public TransportStepResult(ITEStepResult stepResult)
    {
        // value validation

        if (stepResult == null)
            throw new ArgumentNullException(nameof(stepResult));

        // Zero is accepted; only negative durations are rejected, before any value is copied.
        if (stepResult.DurationInSeconds < 0)
            throw new ArgumentException("Test duration cannot be lower than zero.");

        // The message names StepName but the exception is raised against the stepResult argument,
        // since the name is read from it.
        if (string.IsNullOrWhiteSpace(stepResult.StepName))
            throw new ArgumentException($"'{nameof(StepName)}' cannot be null or whitespace", nameof(stepResult));

        // copying values
        StepName = stepResult.StepName;
        // Only scalar values are copied; FailType is the last one set, and Parent, Children,
        // TimeoutCondition and MaxAttemptsCondition are left at their defaults by this
        // constructor.
        StartTime = stepResult.StartTime;
        DurationInSeconds = stepResult.DurationInSeconds;
        Position = stepResult.Position;
        StateName = stepResult.StateName;
        MethodName = stepResult.MethodName;
        Attempts = stepResult.Attempts;
        Passed = stepResult.Passed;
        Details = stepResult.Details;
        FailType = stepResult.FailType;
    }
}
