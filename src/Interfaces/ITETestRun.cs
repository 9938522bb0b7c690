/*
 * Describes one test run: its nest, script, serial code, pass flag, error details, duration, start
 * and end times, and its step results.
 */
using System;
using System.Collections.Generic;

namespace IDEA.CommonModels.Interfaces;

public interface ITETestRun
{
    int Nest { get; }
    string ScriptName { get; }
    string SerialCode { get; }
    bool Passed { get; }

    string ErrorDetails { get; }
    double DurationInSeconds { get; }
    DateTime StartTime { get; }
    DateTime EndTime { get; }

    IEnumerable<ITEStepResult> StepResults { get; }
}
