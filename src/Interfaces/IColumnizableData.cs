/*
 * Declares a source that yields its data as a sequence of row-column values.
 */
using IDEA.CommonModels.Columnizable;
using System.Collections.Generic;

namespace IDEA.CommonModels.Interfaces;

public interface IColumnizableData
{
    IEnumerable<RowColumnValue> GetColumnizableValues();
}
