/*
 * Checks the helpers that keep names unique within a list. SetValidName appends a trailing index
 * or continues an existing one. The lookups trim the searched name and compare it
 * case-sensitively. FilterByName matches literal text ignoring case, and
 * TryGetDecomposedIndexedName splits a name into stem, space flag and index. Names wraps strings
 * as NameData, and KeyItem covers the lookups by Id.
 */
using IDEA.CommonModels.Extensions;
using IDEA.CommonModels.Interfaces;
using IDEA.CommonModels.Naming;
using IDEA.CommonModels.Utilities;

namespace IDEA.CommonModels.Tests;

public class NamingTests
{
    private static List<NameData> Names(params string[] names) => names.Select(name => new NameData(name)).ToList();

    [Fact]
    public void SetValidName_AddsTheLowestFreeIndex()
    {
        var names = Names("A", "A 1");
        var item = new NameData("A");

        // "A" and "A 1" are taken, so the lowest free index, 2, is appended after a space, giving
        // "A 2".
        names.SetValidName(item);

        Assert.Equal("A 2", item.Name);
    }

    [Fact]
    public void SetValidName_FollowsAnExistingIndexAndItsSpacing()
    {
        var names = Names("Step1", "Step2", "Box 3");
        var noSpace = new NameData(" Step1 ");
        var spaced = new NameData("x");

        // " Step1 " is trimmed and already ends in an index, so its count continues past Step1 and
        // Step2 to Step3 with no space. Given "Box 3" as the base, the result is "Box 4", keeping
        // that name's space despite useSpace: false.
        names.SetValidName(noSpace, useSpace: false);
        names.SetValidName(spaced, "Box 3", useSpace: false);

        Assert.Equal("Step3", noSpace.Name);
        Assert.Equal("Box 4", spaced.Name);
    }

    [Fact]
    public void SetUniqueValue_KeepsTheItemsOwnValueAndRejectsBlank()
    {
        var names = Names("A", "B");
        var own = names[0];

        // An item that is already in the list keeps its own name rather than being renamed against
        // itself. A blank name throws.
        names.SetValidName(own);

        Assert.Equal("A", own.Name);
        Assert.Throws<ArgumentException>(() => names.SetValidName(new NameData(" ")));
        Assert.Throws<ArgumentNullException>(() => names.SetUniqueValue<NameData>(null, n => n.Name, (n, s) => n.Name = s));
    }

    [Fact]
    public void NameLookups_TrimTheSearchAndCompareCaseSensitively()
    {
        var names = Names("Alpha", "Beta");

        // Contains trims the search text, so " Alpha " matches, but case counts, so "alpha" does
        // not. A blank NameData is not found, and an empty search string gives null.
        Assert.True(names.Contains(" Alpha "));
        Assert.False(names.Contains("alpha"));
        Assert.True(NameDataExtensions.Contains(names, new NameData(" Beta")));
        Assert.False(NameDataExtensions.Contains(names, new NameData(" ")));
        Assert.Same(names[1], names.GetElement(new NameData("Beta ")));
        Assert.Null(names.GetElement(""));
        // IsUniqueName is false for a name that is already present. HasValidName holds for a new
        // name and for any name in an empty list.
        Assert.False(names.IsUniqueName("Beta"));
        Assert.True(names.HasValidName(new NameData("Gamma")));
        Assert.False(names.HasValidName(new NameData("Alpha")));
        Assert.True(new List<NameData>().HasValidName(new NameData("Alpha")));
        Assert.Throws<ArgumentNullException>(() => ((List<NameData>)null).Contains("Alpha"));
    }

    [Fact]
    public void FilterByName_MatchesLiteralChunksIgnoringCase()
    {
        var names = Names("Test (1)", "test 2", "Other");

        // "(1" is matched as literal text, not as a pattern. "TEST" matches both test names
        // because case is ignored. An empty filter returns the same list object, and a null list
        // gives an empty result.
        Assert.Equal(new[] { "Test (1)" }, names.FilterByName("(1").Select(n => n.Name));
        Assert.Equal(2, names.FilterByName("TEST").Count());
        Assert.Same(names, names.FilterByName(""));
        Assert.Empty(((List<NameData>)null).FilterByName("x"));
    }

    [Fact]
    public void GetValidName_ReturnsAFreeName()
    {
        // The bare name is returned when it is free. Otherwise the index 1 is added.
        Assert.Equal("Main 1", NameDataUtlities.GetValidName(new[] { "Main", "Sub" }, "Main"));
        Assert.Equal("Main", NameDataUtlities.GetValidName(Array.Empty<string>(), "Main"));
    }

    [Fact]
    public void TryGetDecomposedIndexedName_SplitsTheTrailingIndex()
    {
        // "Step042" splits into the stem "Step" and the index 42, with the leading zeros dropped.
        // With useSpace, only the last space-separated number is split off, so "Item 1 2" keeps
        // "Item 1 " as its stem. "Name12" fails because it has no space.
        Assert.True("Step042".TryGetDecomposedIndexedName(false, out var noSpace));
        Assert.True("Item 1 2".TryGetDecomposedIndexedName(true, out var spaced));

        Assert.Equal(new TrailingIndexNameData("Step", false, 42), noSpace);
        Assert.Equal(new TrailingIndexNameData("Item 1 ", true, 2), spaced);
        Assert.False("Name12".TryGetDecomposedIndexedName(true, out _));
        Assert.Throws<ArgumentException>(() => "".TryGetDecomposedIndexedName(false, out _));
    }

    [Fact]
    public void KeyDataExtensions_FindItemsById()
    {
        var items = new List<KeyItem> { new() { Id = 1 }, new() { Id = 2 } };

        // The Id lookups match by Id, not by reference, so a new KeyItem with Id 2 is found.
        Assert.True(KeyDataExtensions.Contains(items, new KeyItem { Id = 2 }));
        Assert.False(items.Contains(3));
        Assert.Same(items[0], items.GetElement(1));
        Assert.Same(items[1], items.GetElement(new KeyItem { Id = 2 }));
        Assert.Null(items.GetElement(3));
    }

    private sealed class KeyItem : IKeyData
    {
        public int Id { get; set; }
    }
}
