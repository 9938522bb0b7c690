/*
 * Tracks panel upload progress as pending, running, completed or aborted.
 */
namespace IDEA.CommonModels.TestRuns.Panel;

public enum PanelUploadState
{
    Pending,
    Running,
    Completed,
    Aborted
}
