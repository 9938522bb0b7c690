#region Using Directives

using System;

#endregion

namespace IDEA.CommonModels.Columnizable;

/// <summary>
/// Represents an immutable class
/// that holds a column name and its value.
/// </summary>
public record RowColumnValue
{
    #region Constructors

    /// <param name="columnName">The name of the column.</param>
    /// <param name="value">The value.</param>
    public RowColumnValue(string columnName, object value)
    {
        // Both parts are required; a null value throws, so a missing cell needs a non-null
        // placeholder.
        if (string.IsNullOrWhiteSpace(columnName))
        {
            throw new ArgumentException($"'{nameof(columnName)}' cannot be null or whitespace.", nameof(columnName));
        }

        ArgumentNullException.ThrowIfNull(value);

        this.ColumnName = columnName;
        this.Value = value;
    }

    #endregion

    #region Properties

    public string ColumnName { get; }

    public object Value { get; }

    #endregion

    #region Public Methods

    /// <summary>
    /// Lets callers write "var (name, value) = item", since a record with a hand-written
    /// constructor gets no positional Deconstruct.
    /// </summary>
    public void Deconstruct(out string columnName, out object value)
    {
        columnName = this.ColumnName;
        value = this.Value;
    }

    #endregion
}
