/*
 * Groups row column values under a required name with an optional index. Indexed sets come from
 * the public constructor and non-indexed sets from GetNonIndexableSet, and both go through one
 * private constructor that validates the name and index and copies the values.
 */
#region Using Directives

using System;
using System.Collections.Generic;

#endregion

namespace IDEA.CommonModels.Columnizable;

public record RowColumnValueSet
{
    #region Constructors

    private RowColumnValueSet(string name, IEnumerable<RowColumnValue> collection, int? index = null)
    {
        if (string.IsNullOrWhiteSpace(name))
        {
            throw new ArgumentException($"'{nameof(name)}' cannot be null or whitespace.", nameof(name));
        }

        // A null index passes this pattern, so only a negative index is rejected.
        if (index is < 0)
        {
            throw new ArgumentOutOfRangeException(nameof(index), "Index must be positive or zero.");
        }

        this.Index = index; this.Name = name;
        // The values are copied into a new list, so later changes to the caller's collection are
        // not seen here.
        RowValues = new List<RowColumnValue>(collection);
    }

    public RowColumnValueSet(int index, string name, IEnumerable<RowColumnValue> collection) : this(name, collection, index) { }

    #endregion

    #region Properties

    public int? Index { get; }

    public string Name { get; }

    public IReadOnlyCollection<RowColumnValue> RowValues { get; }

    #endregion

    #region Public Methods

    public static RowColumnValueSet GetNonIndexableSet(string name, IEnumerable<RowColumnValue> collection)
    {
        return new RowColumnValueSet(name, collection);
    }

    #endregion
}
