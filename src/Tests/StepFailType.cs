using System.Diagnostics.CodeAnalysis;

namespace IDEA.CommonModels.Tests;

/// <summary>
/// The explicit byte values keep each failure code stable wherever it is stored or compared.
/// </summary>
[SuppressMessage("Style", "IDE0066:Convert switch statement to expression", Justification = "By design.")]
public enum StepFailType : byte
{
    /// <summary>
    /// Step failed on "while" execution.
    /// </summary>
    ExitState = 0x00,

    /// <summary>
    /// Step failed before "while" execution.
    /// </summary>
    EnterState = 0x01,

    /// <summary>
    /// Specified test method not found.
    /// </summary>
    MethodNotFound = 0x02,

    /// <summary>
    /// Step passed or failed, but the test execution returned error.
    /// </summary>
    MethodExecution = 0x03,

    /// <summary>
    /// Inherited failed status from previous state.
    /// </summary>
    ChildrenInherited = 0x04,
    /// <summary>
    /// Execution terminated due to cancel request.
    /// </summary>
    ScriptCanceled = 0x05,
    /// <summary>
    /// Unknown uses 0xFF, at the far end of the byte range from the defined codes.
    /// </summary>
    Unknown = 0xFF,
}
