/*
 * Checks that editor items wrap an ITestExecutiveData and present its Value text as a typed value.
 * Construction rewrites the text into its normal form, reads follow later changes to the text, and
 * each write stores the text back and notifies once. The private data class only carries the three
 * interface properties.
 */
using System.ComponentModel;
using IDEA.CommonModels.Editor;
using IDEA.CommonModels.Interfaces;

namespace IDEA.CommonModels.Tests;

public class EditorItemTests
{
    [Fact]
    public void EditorItem_EditsTheDataTextAsItsType()
    {
        var data = new TestExecutiveData { Value = " 0x0F " };
        var item = new EditorSignedItem(data, -5, 5);
        var changed = new List<string>();
        ((INotifyPropertyChanged)item).PropertyChanged += (_, e) => changed.Add(e.PropertyName);

        // The constructor rewrites the data text into normal form: the trimmed hex " 0x0F "
        // becomes the decimal "15".
        Assert.Equal("15", data.Value);
        Assert.Equal(("-5", "5"), (item.EditorMin, item.EditorMax));

        // The item reads through to the data, so a change made outside the item appears in Value.
        data.Value = "20";
        Assert.Equal(20, item.Value);

        item.Value = -3;
        // The value is set to the same number twice, yet the list holds a single entry, so
        // PropertyChanged is raised only when the value really changes.
        item.Value = -3;
        Assert.Equal("-3", data.Value);
        Assert.Equal(new[] { nameof(item.Value) }, changed);
    }

    [Fact]
    public void EditorItems_ParseEachTypeAndRejectBadText()
    {
        Assert.True(new EditorBoolItem(new TestExecutiveData { Value = "true" }).Value);
        Assert.Equal(7UL, new EditorUnsignedItem(new TestExecutiveData { Value = "7" }, 0, 10).Value);
        Assert.Equal(" keep spaces ", new EditorStringItem(new TestExecutiveData { Value = " keep spaces " }).Value);
        Assert.Equal(double.MaxValue.ToString(), new EditorDoubleItem(new TestExecutiveData { Value = "1" }).EditorMax);
        // Text that cannot be parsed throws from the constructor. A message item rejects data
        // whose Value was never set.
        Assert.Throws<FormatException>(() => new EditorSignedItem(new TestExecutiveData { Value = "ten" }, 0, 10));
        Assert.Throws<ArgumentNullException>(() => new EditorMessageItem(new TestExecutiveData()));
    }

    private sealed class TestExecutiveData : ITestExecutiveData
    {
        public string? Value { get; set; }
        public int? KeyId { get; set; }
        public ITestExecutiveData? KeyObj => null;
    }
}
