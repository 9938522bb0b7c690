/*
 * Groups tree items by name, with a root flag and a nullable parent.
 */
namespace IDEA.CommonModels.Interfaces;

public interface ITreeGroupable
{       
    string Name { get; set; }
    bool IsRootTreeNode { get; }
    ITreeGroupable? ParentNode { get; }
}
