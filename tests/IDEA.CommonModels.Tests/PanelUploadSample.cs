/*
 * Holds the JSON text of a panel upload that the panel tests parse into per-unit runs. Runs builds
 * a new PanelUpload from that text on each call and passes it to Create.
 */
using IDEA.CommonModels.TestRuns.Panel;

namespace IDEA.CommonModels.Tests;

/// <summary>
/// A panel upload of two units: unit 0 has scopes in nests 0 and 1, unit 1 only in nest 1, and a
/// shared nest 1 scope fails.
/// </summary>
internal static class PanelUploadSample
{
    /// <summary>
    /// The scopes are not listed in step order, yet unit 0's steps come out as Power then Flash.
    /// Unit 0's expected 80 seconds match the span from its earliest start to its latest end, not
    /// the 50-second sum of its scope durations. The only Tester sits on a nest 1 scope, while the
    /// tests expect unit 0's run to have none.
    /// </summary>
    public const string Json = """
    {
      "ExecutionId": "6f1c2d3e-0000-4000-8000-000000000001",
      "Units": [
        { "UnitIndex": 0, "VirtualNestIndex": 0, "SerialCode": "SN-A" },
        { "UnitIndex": 1, "VirtualNestIndex": 1, "SerialCode": "SN-B" }
      ],
      "Assignments": [
        { "UnitIndex": 0, "Portion": "A", "Nest": 0 },
        { "UnitIndex": 0, "Portion": "B", "Nest": 1 },
        { "UnitIndex": 1, "Portion": "A", "Nest": 1 }
      ],
      "Scopes": [
        {
          "Nest": 1, "UnitIndex": 0, "Portion": "B", "State": 2, "ScriptName": "Board", "Passed": true,
          "Tester": { "Name": "ICT-1", "SerialNumber": "SN-9", "ProductionLine": "Line 3" },
          "StartTime": "2026-12-01T10:01:00", "EndTime": "2026-12-01T10:01:20", "DurationInSeconds": 20,
          "StepResults": [ { "StepName": "Flash", "Passed": true, "DurationInSeconds": 20 } ]
        },
        {
          "Nest": 0, "UnitIndex": 0, "Portion": "A", "State": 2, "ScriptName": "Board", "Passed": true,
          "StartTime": "2026-12-01T10:00:00", "EndTime": "2026-12-01T10:00:30", "DurationInSeconds": 30,
          "StepResults": [ { "StepName": "Power", "Passed": true, "DurationInSeconds": 0.25 } ]
        },
        {
          "Nest": 1, "UnitIndex": 1, "Portion": "A", "State": 2, "ScriptName": "Board", "Passed": false,
          "StartTime": "2026-12-01T10:00:00", "EndTime": "2026-12-01T10:00:10", "DurationInSeconds": 10, "ErrorDetails": "Current too high",
          "StepResults": [
            { "StepName": "Power", "Passed": true, "DurationInSeconds": 0.5 },
            { "StepName": "Current", "Passed": false, "FailType": 3, "DurationInSeconds": 0.05, "Details": "1.2 A, limit 1 A" }
          ]
        },
        {
          "Nest": 1, "Portion": "Shared", "State": 2, "ScriptName": "Board", "Passed": false,
          "StartTime": "2026-12-01T10:00:00", "EndTime": "2026-12-01T10:02:00", "DurationInSeconds": 120, "ErrorDetails": "Fixture open"
        }
      ]
    }
    """;

    public static IReadOnlyList<PanelUnitTestRun> Runs() => PanelUnitTestRun.Create(new PanelUpload(Json));
}
