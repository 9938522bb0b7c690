/*
 * Immutable outcome of one panel request: pass state, errors, timing and per-step results.
 */
namespace IDEA.CommonModels.TestRuns.Panel;

public sealed record PanelStateResult(
    int RequestingStepId,
    int RequestType,
    bool Passed,
    string ErrorDetails,
    DateTime StartTime,
    double DurationInSeconds,
    IReadOnlyList<PanelStep> StepResults);
