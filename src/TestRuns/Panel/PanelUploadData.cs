/*
 * Describes the JSON shape of a panel test-run upload: one execution id with its units,
 * assignments and scopes, where each scope records timing, pass state, variables and step and
 * state results. System.Text.Json attributes leave null evidence lists and false flags out of the
 * written output.
 */
using System.Text.Json.Serialization;

namespace IDEA.CommonModels.TestRuns.Panel;

public sealed record PanelUploadScope
{
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public IReadOnlyList<PanelGroupEvidence>? Groups { get; init; }

    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public IReadOnlyList<PanelBoundaryEvidence>? Boundaries { get; init; }

    public int Nest { get; init; }

    public int? UnitIndex { get; init; }

    public string Portion { get; init; }

    public PanelUploadState State { get; init; }

    public string ScriptName { get; init; }

    public PanelTester Tester { get; init; }

    public bool Passed { get; init; }

    public DateTime StartTime { get; init; }

    public DateTime EndTime { get; init; }

    public double DurationInSeconds { get; init; }

    public string? ErrorDetails { get; init; }

    /// <summary>
    /// Starts as an empty dictionary, so it is null only when a caller or the deserializer sets it
    /// to null.
    /// </summary>
    public IReadOnlyDictionary<string, string>? Variables { get; init; } = new Dictionary<string, string>();

    /// <summary>
    /// Unset result lists default to empty arrays, so they enumerate as empty.
    /// </summary>
    public IReadOnlyList<PanelStep> StepResults { get; init; } = Array.Empty<PanelStep>();

    public IReadOnlyList<PanelStateResult> StateResults { get; init; } = Array.Empty<PanelStateResult>();
}

public sealed record PanelUploadData(
    Guid ExecutionId,
    IReadOnlyList<PanelUploadUnit> Units,
    IReadOnlyList<PanelAssignment> Assignments,
    IReadOnlyList<PanelUploadScope> Scopes)
{
    /// <summary>
    /// These flags are left out of the JSON when false, and a reader that finds one missing gets
    /// false.
    /// </summary>
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
    public bool IsOrdinaryRun { get; init; }

    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
    public bool IsDebugExecution { get; init; }

    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
    public bool IsSelectedDebug { get; init; }
}
