/*
 * Immutable result of one test step in a panel run, nesting further steps through Children so that
 * results form a tree. It plugs into shared step-result handling through ITEStepResult. Moving
 * from a node to its children works through either view, but the interface parent is always null,
 * so walking upward is not possible.
 */
using IDEA.CommonModels.Interfaces;
using IDEA.CommonModels.Tests;
using System.Text.Json.Serialization;

namespace IDEA.CommonModels.TestRuns.Panel;

public sealed record PanelStep : ITEStepResult
{
    public int StepId { get; init; }

    public int Position { get; init; }

    public bool Passed { get; init; }

    public StepFailType? FailType { get; init; }

    public string StepName { get; init; } = "";

    public string MethodName { get; init; } = "";

    public string StateName { get; init; } = "";

    public int Attempts { get; init; }

    public int FailedAttempts { get; init; }

    public DateTime StartTime { get; init; }

    public double DurationInSeconds { get; init; }

    public double MethodDurationInMillis { get; init; }

    public double TimeSinceLastFailedAttemptInMillis { get; init; }

    public string? Details { get; init; }

    public StepTimeoutState TimeoutCondition { get; init; }

    public StepMaxAttemptsState MaxAttemptsCondition { get; init; }

    /// <summary>
    /// Defaults to an empty list, so a step built without children can be iterated without a null
    /// check.
    /// </summary>
    public IReadOnlyList<PanelStep> Children { get; init; } = [];

    /// <summary>
    /// Always null, so code holding an ITEStepResult cannot move from a panel step to its parent.
    /// </summary>
    [JsonIgnore]
    ITEStepResult? ITEStepResult.Parent => null;

    /// <summary>
    /// Hands interface callers the same list, viewed as IEnumerable, so both views see identical
    /// children.
    /// </summary>
    IEnumerable<ITEStepResult> ITEStepResult.Children => Children;
}
