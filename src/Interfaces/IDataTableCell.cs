/*
 * Models a table cell: a fixed column name and a settable, nullable value.
 */
namespace IDEA.CommonModels.Interfaces;

public interface IDataTableCell
{
    string ColumnName { get; }
    string? Value { get; set; }
}
