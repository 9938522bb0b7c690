/*
 * Tests the smaller models: moving items in a positioned collection, pre-order tree flattening,
 * signed tree-level changes, the double-precision point and rectangle, pass/fail statistics, row
 * and column value sets, and the element tracker, dispatcher and report helpers. Each test builds
 * its data inline. Positioned and Node implement only what the collection and tree tests need.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using IDEA.CommonModels.Columnizable;
using IDEA.CommonModels.Dispatching;
using IDEA.CommonModels.Extensions;
using IDEA.CommonModels.Geometry;
using IDEA.CommonModels.Interfaces;
using IDEA.CommonModels.Reporting;
using IDEA.CommonModels.Statistics;
using IDEA.CommonModels.Tree;
using IDEA.CommonModels.Utilities;

namespace IDEA.CommonModels.Tests;

public class ModelTests
{
    [Fact]
    public void MoveOnce_SwapsNeighboursInOrderAndPosition()
    {
        var items = new ObservableCollection<Positioned> { new("a", 0), new("b", 1), new("c", 2) };
        var b = items[1];

        // Moving b up swaps it with a both in the collection and in their Position values, so the
        // positions still read 0, 1, 2 in order.
        Assert.True(items.MoveOnce(b, moveUp: true));
        Assert.Equal("bac", string.Concat(items.Select(i => i.Name)));
        Assert.Equal(new[] { 0, 1, 2 }, items.Select(i => i.Position));

        Assert.True(items.MoveOnce(b, moveUp: false));
        Assert.Equal("abc", string.Concat(items.Select(i => i.Name)));
        Assert.Equal(new[] { 0, 1, 2 }, items.Select(i => i.Position));
    }

    [Fact]
    public void MoveOnce_RefusesMovesPastEitherEnd()
    {
        var items = new ObservableCollection<Positioned> { new("a", 0), new("b", 1) };

        // MoveOnce returns false rather than moving the first item up, the last item down, or the
        // only item of a one-item list. An item that is not in the collection throws.
        Assert.False(items.MoveOnce(items[0], moveUp: true));
        Assert.False(items.MoveOnce(items[1], moveUp: false));
        Assert.False(new ObservableCollection<Positioned> { items[0] }.MoveOnce(items[0], moveUp: false));
        Assert.Throws<InvalidOperationException>(() => items.MoveOnce(new Positioned("x", 5), moveUp: true));
    }

    [Fact]
    public void PreOrderFlattenRecursive_VisitsParentsBeforeChildren()
    {
        var roots = new[]
        {
            new Node("1", new Node("1.1", new Node("1.1.1")), new Node("1.2")),
            new Node("2"),
        };

        // Each node comes before its children, and children keep their order, giving 1, 1.1,
        // 1.1.1, 1.2, 2. ToList forces enumeration, so the null check is caught whether it runs at
        // the call or on the first read.
        Assert.Equal(new[] { "1", "1.1", "1.1.1", "1.2", "2" }, TreeUtilities.PreOrderFlattenRecursive(roots).Select(n => n.Name));
        Assert.Throws<ArgumentNullException>(() => TreeUtilities.PreOrderFlattenRecursive<Node>((IEnumerable<Node>)null).ToList());
    }

    [Fact]
    public void TreeNodeLevelChange_AddsSignedDepths()
    {
        // An inside change of 2 plus an outside change of 3 leaves a net change of 1 outside.
        // Adding a further inside change of 1 brings it back to the same level, so the two kinds
        // carry opposite signs.
        var change = TreeNodeLevelChange.CreateInsideChange(2) + TreeNodeLevelChange.CreateOutsideDelta(3);

        Assert.True(change.IsOutside);
        Assert.Equal(1, change.AbsoluteDepthDifference);
        Assert.True((change + TreeNodeLevelChange.CreateInsideChange(1)).AtTheSameLevel);
        // The default struct value equals no change. Inside or outside changes of zero depth
        // throw.
        Assert.Equal(TreeNodeLevelChange.CreateNoLevelChange(), default(TreeNodeLevelChange));
        Assert.Throws<InvalidOperationException>(() => TreeNodeLevelChange.CreateInsideChange(0));
        Assert.Throws<InvalidOperationException>(() => TreeNodeLevelChange.CreateOutsideDelta(0));
    }

    [Fact]
    public void PointD_AddsComparesAndRounds()
    {
        var point = new PointD(1.23456, 2);

        point.Add(new PointD(1, -1));

        // (1.23456, 2) plus (1, -1) gives (2.23456, 1). With a tolerance of 0.1, a Y that differs
        // by 0.1 still matches, but one that differs by 0.2 does not.
        Assert.True(point.EqualsPoint(new PointD(2.23456, 1)));
        Assert.True(point.EqualsPoint(new PointD(2.3, 1.1), 0.1));
        Assert.False(point.EqualsPoint(new PointD(2.3, 1.2), 0.1));
        // ToString shows three decimals, so 2.23456 prints as 2.235. ApplyRounding(1) changes the
        // stored X itself, to 2.2.
        Assert.Equal("{X=2.235, Y=1}", point.ToString());
        point.ApplyRounding(1);
        Assert.Equal(new PointD(2.2, 1), point);
    }

    [Fact]
    public void RectD_BuildsFromCornersOrSize()
    {
        // The corners may be given in either order: (5,1) and (2,4) give Left 2, Top 1, Right 5,
        // Bottom 4. That is the same rectangle as origin (2,1) with size 3 by 3.
        var fromCorners = new RectD(new PointD(5, 1), new PointD(2, 4));
        var fromSize = new RectD(new PointD(2, 1), new SizeD(3, 3));

        Assert.Equal((2d, 1d, 5d, 4d), (fromCorners.Left, fromCorners.Top, fromCorners.Right, fromCorners.Bottom));
        Assert.Equal(fromCorners, fromSize);
        Assert.Equal(new SizeD(3, 3), fromCorners.Size);
        Assert.Equal(new PointD(5, 4), fromCorners.BottomRight);
    }

    [Fact]
    public void PassFailStatistics_CountsYieldAndNotifies()
    {
        var statistics = new PassFailStatistics();
        var changed = new List<string>();
        statistics.PropertyChanged += (_, e) => changed.Add(e.PropertyName);

        statistics.AddResult(true);
        statistics.AddResult(true);
        statistics.AddResult(false);

        // Yield is the pass percentage rounded to two decimals, so 2 passes out of 3 tests gives
        // 66.67.
        Assert.Equal((2, 1, 3, 66.67), (statistics.Passed, statistics.Failed, statistics.Tests, statistics.Yield));
        Assert.Contains(nameof(PassFailStatistics.Yield), changed);

        var loaded = new PassFailStatistics();
        // The loaded statistics report the same Tests and Yield as the source.
        loaded.LoadStatistics(statistics);
        Assert.Equal((3, 66.67), (loaded.Tests, loaded.Yield));

        // After Reset, every count and Yield read zero. Loading from null throws.
        statistics.Reset();
        Assert.Equal((0, 0, 0, 0d), (statistics.Passed, statistics.Failed, statistics.Tests, statistics.Yield));
        Assert.Throws<ArgumentNullException>(() => statistics.LoadStatistics(null));
    }

    [Fact]
    public void RowColumnValues_KeepTheirCellsAndRejectBlankParts()
    {
        // Clearing source after the set is built still leaves one row in RowValues, so the set
        // does not read through to the list it was given.
        var source = new List<RowColumnValue> { new("Nest", 1) };
        var set = new RowColumnValueSet(0, "Run", source);
        var (column, value) = set.RowValues.Single();
        source.Clear();

        Assert.Equal(("Nest", (object)1), (column, value));
        Assert.Single(set.RowValues);
        // A non-indexable set has a null Index, whereas the constructor rejects a negative index.
        // A column name must not be blank, and a value must not be null.
        Assert.Null(RowColumnValueSet.GetNonIndexableSet("Run", source).Index);
        Assert.Throws<ArgumentException>(() => new RowColumnValue(" ", 1));
        Assert.Throws<ArgumentNullException>(() => new RowColumnValue("Nest", null));
        Assert.Throws<ArgumentOutOfRangeException>(() => new RowColumnValueSet(-1, "Run", source));
    }

    [Fact]
    public void SmallModels_TrackDispatchAndReport()
    {
        // OriginalData is null for Added elements and kept for Modified ones.
        var added = new ElementTracker<string>("now", ElementState.Added, "before");
        var modified = new ElementTracker<string>("now", ElementState.Modified, "before");
        int runs = 0;
        // Both calls have already run by the time runs is checked, so this applicator runs each
        // action straight away on the calling thread.
        var dispatcher = new NoDispatcherApplicator();

        dispatcher.Invoke(() => runs++);
        dispatcher.RunConditionally(() => runs++, useDispatcher: true);

        Assert.Null(added.OriginalData);
        Assert.Equal("before", modified.OriginalData);
        Assert.Equal(2, runs);
        // An empty report reports IsEmpty, a text report prints its text, and blank text is
        // rejected.
        Assert.True(TestExecReport.CreateEmptyReport().IsEmpty);
        Assert.Equal("text", TestExecReport.CreateReport("text").ToString());
        Assert.Throws<ArgumentException>(() => TestExecReport.CreateReport(" "));
    }

    private sealed class Positioned(string name, int position) : IPositionable
    {
        public string Name { get; } = name;
        public int Position { get; set; } = position;
    }

    private sealed class Node : IBasicTreeNode
    {
        public Node(string name, params Node[] children)
        {
            Name = name;
            Children = children;
        }

        public string Name { get; }
        public IBasicTreeNode Parent => null;
        public IEnumerable<IBasicTreeNode> Children { get; }
    }
}
