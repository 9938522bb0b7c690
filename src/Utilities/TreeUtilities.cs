using System;
using System.Collections.Generic;
using System.Linq;


namespace IDEA.CommonModels.Utilities
{
    /// <summary>
    /// Class providing utility methods for tree structures.
    /// </summary>
    public static class TreeUtilities
    {

        /// <summary>
        /// Generates a pre-order flatten list of nodes contained in the specified <paramref name="firstLevelNodes"/>.
        /// </summary>
        /// <typeparam name="TNode">The type of the node.</typeparam>
        /// <param name="firstLevelNodes">The nodes at the first tree level.</param>
        /// <returns>All nodes from the specified <paramref name="firstLevelNodes"/> in a pre-order flatten list.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="firstLevelNodes"/> is <see langword="null"/>.</exception>
        public static IEnumerable<TNode> PreOrderFlattenRecursive<TNode>(IEnumerable<TNode> firstLevelNodes) where TNode : class, IBasicTreeNode
        {
            // Because this is an iterator, the null check runs on the first MoveNext, not when the
            // method is called.
            if (firstLevelNodes == null)
                throw new ArgumentNullException(nameof(firstLevelNodes));

            // Traverse all trees contained in this node
            foreach (TNode rootNode in firstLevelNodes)
                // Pre-order flatten all nodes from the current root
                foreach (TNode node in PreOrderFlattenRecursive(rootNode))
                    yield return node;
        }

        /// <summary>
        /// Generates a pre-order flatten list of nodes contained in the specified <paramref name="rootNode"/>.
        /// </summary>
        /// <typeparam name="TNode">The type of the node.</typeparam>
        /// <param name="rootNode">The root node.</param>
        /// <returns>All nodes from the specified <paramref name="rootNode"/> in a pre-order flatten list.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="rootNode"/> is <see langword="null"/>.</exception>
        public static IEnumerable<TNode> PreOrderFlattenRecursive<TNode>(TNode rootNode) where TNode : class, IBasicTreeNode
        {
            // This check is also deferred until enumeration starts. A null child reaches it
            // through the recursive call below.
            if (rootNode == null)
                throw new ArgumentNullException(nameof(rootNode));

            // Expose the node itself
            yield return rootNode;

            // Traverse all children at the current level
            if (rootNode.Children != null)
            {
                // Return if there are no children
                if (!rootNode.Children.Any())
                    yield break;

                // Traverse all children contained in this node
                foreach (IBasicTreeNode child in rootNode.Children)
                {
                    // A child that is not a TNode throws InvalidCastException partway through
                    // enumeration, after earlier nodes were already yielded.
                    TNode node = (TNode)child;

                    // Pre-order flatten all nodes from the current root
                    foreach (TNode preOrderedNode in PreOrderFlattenRecursive(node))
                        yield return preOrderedNode;
                }
            }
        }
    }
}
