/*
 * Declares a source that yields its data as one row-column value set.
 */
using IDEA.CommonModels.Columnizable;


namespace IDEA.CommonModels.Interfaces;

public interface IColumnizableDataSet
{
    RowColumnValueSet GetColumnizableValues();
}
