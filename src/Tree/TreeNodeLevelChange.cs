using System;

namespace IDEA.CommonModels.Tree
{
    /// <summary>
    /// Class providing information about a level change between tree nodes.
    /// </summary>
    public struct TreeNodeLevelChange
    {
        /// <summary>
        /// Signed depth delta: positive is inside, negative is outside, and zero is the same level.
        /// default(TreeNodeLevelChange) equals CreateNoLevelChange().
        /// </summary>
        private readonly int _depthDifference;

        /// <summary>
        /// Gets the absolute value depth difference between two tree nodes.
        /// </summary>
        public int AbsoluteDepthDifference => Math.Abs(_depthDifference);

        /// <summary>
        /// Gets a flag indicating if a tree node is placed inside another one.
        /// </summary>
        public bool IsInside => _depthDifference > 0;

        /// <summary>
        /// Gets a flag indicating if a tree node is the same level as another one.
        /// </summary>
        public bool AtTheSameLevel => _depthDifference == 0;

        /// <summary>
        /// Gets a flag indicating if a tree node is placed outside another one.
        /// </summary>
        public bool IsOutside => _depthDifference < 0;

        /// <summary>
        /// The constructor is private, so a sign can only come from the factories or the +
        /// operator.
        /// </summary>
        private TreeNodeLevelChange(int depthDelta)
        {
            _depthDifference = depthDelta;
        }

        /// <summary>
        /// Generates a <see cref="TreeNodeLevelChange"/> indicating an "inside" change.
        /// </summary>
        /// <param name="depthDelta">Level delta. Must be equal or greater than one.</param>
        /// <returns>The instance with the "Inside" change.</returns>
        /// <exception cref="InvalidOperationException"><paramref name="depthDelta"/> is lower than one.</exception>
        public static TreeNodeLevelChange CreateInsideChange(int depthDelta)
        {
            // Zero and negative deltas are rejected so the sign matches the method; use
            // CreateNoLevelChange for zero.
            if(depthDelta < 1)
                throw new InvalidOperationException($"Depth level difference must be equal or greater than one. Depth: {depthDelta}");

            return new TreeNodeLevelChange(depthDelta);
        }

        /// <summary>
        /// Generates a <see cref="TreeNodeLevelChange"/> indicating that there is no depth change.
        /// </summary>
        /// <returns>The instance with an change at zero.</returns>
        public static TreeNodeLevelChange CreateNoLevelChange()
        {
            return new TreeNodeLevelChange(0);
        }

        /// <summary>
        /// Generates a <see cref="TreeNodeLevelChange"/> indicating an "outside" change.
        /// </summary>
        /// <param name="depthDelta">Level delta. Must be equal or greater than one.</param>
        /// <returns>The instance with the "Outside" change.</returns>
        /// <exception cref="InvalidOperationException"><paramref name="depthDelta"/> is lower than one.</exception>
        public static TreeNodeLevelChange CreateOutsideDelta(int depthDelta)
        {
            if (depthDelta < 1)
                throw new InvalidOperationException($"Depth level difference must be equal or greater than one. Depth: {depthDelta}");

            // The delta is stored negated: CreateOutsideDelta(2) holds -2, so
            // AbsoluteDepthDifference is 2 and IsOutside is true.
            return new TreeNodeLevelChange(-depthDelta);
        }

        public static TreeNodeLevelChange operator +(TreeNodeLevelChange one, TreeNodeLevelChange two)
        {
            // Signed deltas add, so opposite changes cancel: inside 2 plus outside 3 gives an
            // outside change with an absolute difference of 1.
            return new TreeNodeLevelChange(one._depthDifference + two._depthDifference);
        }
    }
}
