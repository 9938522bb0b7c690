/*
 * Names tree node jump kinds: none, pause, into, over and out.
 */
namespace IDEA.CommonModels.Enums;

public enum TreeNodeJumpType
{
    None,
    Pause,
    Into,
    Over,
    Out
}
