/*
 * Describes one step result: position, pass flag, optional fail type, step, method and state
 * names, attempts, start time, duration, details, and timeout and attempt-limit states. Results
 * form a tree through a nullable parent and a set of children.
 */
using IDEA.CommonModels.Tests;
using System;
using System.Collections.Generic;

namespace IDEA.CommonModels.Interfaces;

public interface ITEStepResult
{
    int Position { get; }
    bool Passed { get; }
    StepFailType? FailType { get; }

    string StepName { get; }
    string MethodName { get; }
    string StateName { get; }
    int Attempts { get; }
    DateTime StartTime { get; }
    double DurationInSeconds { get; }
    string Details { get; }
    StepTimeoutState TimeoutCondition { get; }
    StepMaxAttemptsState MaxAttemptsCondition { get; }
    ITEStepResult? Parent { get; }
    IEnumerable<ITEStepResult> Children { get; }
}
