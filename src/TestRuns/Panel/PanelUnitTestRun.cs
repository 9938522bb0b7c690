/*
 * Splits one panel upload into per-unit test runs. Create reads the upload once and builds a run
 * for each unit. The constructor gathers that unit's scopes, plus the unit-less scopes on the same
 * nests, to derive timing, pass state, errors and steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IDEA.CommonModels.Interfaces;

namespace IDEA.CommonModels.TestRuns.Panel;

public sealed class PanelUnitTestRun : ITETestRun
{
    public static IReadOnlyList<PanelUnitTestRun> Create(PanelUpload upload)
    {
        ArgumentNullException.ThrowIfNull(upload);

        var data = upload.Read();
        return data.Units
            .Select(unit => new PanelUnitTestRun(data, unit))
            .ToArray()
            .AsReadOnly();
    }

    private PanelUnitTestRun(PanelUploadData data, PanelUploadUnit unit)
    {
        ArgumentNullException.ThrowIfNull(data);
        ArgumentNullException.ThrowIfNull(unit);

        // Ordering by nest and then by ordinal portion name decides which scope is first and the
        // order of the step results.
        var portions = data.Scopes
            .Where(scope => scope.UnitIndex == unit.UnitIndex)
            .OrderBy(scope => scope.Nest)
            .ThenBy(scope => scope.Portion, StringComparer.Ordinal)
            .ToArray();
        // If no scope matches the unit, First throws InvalidOperationException.
        var first = portions.First();
        // Scopes with no unit index count for every unit whose portions share their nest, but they
        // affect only Passed and ErrorDetails.
        var nestScopes = portions
            .Concat(data.Scopes.Where(scope => scope.UnitIndex is null && portions.Any(portion => portion.Nest == scope.Nest)))
            .ToArray();

        // Otherwise the duration spans the earliest start to the latest end; for example, portions
        // 10:00:00–10:00:20 and 10:00:30–10:01:00 give 60 seconds.
        DurationInSeconds = data.IsOrdinaryRun
            ? first.DurationInSeconds
            : (portions.Max(scope => scope.EndTime) - portions.Min(scope => scope.StartTime)).TotalSeconds;
        ExecutionId = data.ExecutionId;
        UnitIndex = unit.UnitIndex;
        VirtualNestIndex = unit.VirtualNestIndex;
        SerialCode = unit.SerialCode;
        Nest = first.Nest;
        ScriptName = first.ScriptName;
        Tester = first.Tester;
        StartTime = portions.Min(scope => scope.StartTime);
        EndTime = portions.Max(scope => scope.EndTime);
        Passed = nestScopes.All(scope => scope.Passed);
        // Null errors are skipped, so a run with no errors gets an empty string.
        ErrorDetails = string.Join(
            Environment.NewLine,
            nestScopes
                .Select(scope => scope.ErrorDetails)
                .Where(error => error is not null));
        StepResults = portions
            .SelectMany(scope => scope.StepResults)
            .ToArray()
            .AsReadOnly();
    }

    public Guid ExecutionId { get; }
    public int UnitIndex { get; }
    public int VirtualNestIndex { get; }
    public int Nest { get; }
    public string ScriptName { get; }
    public string SerialCode { get; }
    public PanelTester Tester { get; }
    public bool Passed { get; }
    public string ErrorDetails { get; }
    public DateTime StartTime { get; }
    public DateTime EndTime { get; }
    public double DurationInSeconds { get; }
    public IEnumerable<ITEStepResult> StepResults { get; }
}
