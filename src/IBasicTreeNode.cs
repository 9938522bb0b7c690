/*
 * Minimal tree node that exposes its parent and its child nodes.
 */
using System.Collections.Generic;

namespace IDEA.CommonModels
{
    public interface IBasicTreeNode
    {
        IBasicTreeNode Parent { get; }

        IEnumerable<IBasicTreeNode> Children { get; }
    }
}
