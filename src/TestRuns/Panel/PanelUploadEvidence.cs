/*
 * Immutable records carrying evidence for a group of unit indices and for a step between a
 * previous and a next group key.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace IDEA.CommonModels.TestRuns.Panel;

public sealed record PanelGroupEvidence(
    string Key,
    IReadOnlyList<int> UnitIndices,
    DateTime? StartTime,
    DateTime? EndTime,
    bool Completed)
{
    /// <summary>
    /// Left out of written JSON when null, so the output then lacks this key.
    /// </summary>
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public IReadOnlyList<int>? AdmittedUnitIndices { get; init; }
}

public sealed record PanelBoundaryEvidence(
    int StepId,
    string? PreviousGroupKey,
    string? NextGroupKey,
    DateTime StartTime,
    DateTime EndTime,
    bool Passed,
    string? Details);
