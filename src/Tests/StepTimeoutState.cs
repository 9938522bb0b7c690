/*
 * Byte-sized timeout state, where zero means not applicable and 0xFF means Unknown.
 */
namespace IDEA.CommonModels.Tests;

public enum StepTimeoutState : byte
{
    NotApplicable = 0x00,
    FinishedInsideLimits = 0x01,
    ReachedTimeoutOnFail = 0x02,
    Unknown = 0xFF,
}
