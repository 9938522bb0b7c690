/*
 * Adds a display name and delete, expanded, read-only and selected flags to a positionable tree
 * item.
 */
namespace IDEA.CommonModels.Interfaces;

public interface ITreeNode : ITreePositionable
{
    string DisplayName { get; set; }
    bool CanDelete { get; set; }
    bool IsExpanded { get; set; }
    bool IsReadOnly { get; set; }
    bool IsSelected { get; set; }
}
