/*
 * Constant column that supplies the label for each of the six report rows and sits right after the
 * run summary column.
 */
using IDEA.CommonModels.Interfaces.Export;

namespace IDEA.CommonModels.Export;

public class CSVRowDescriptionColumn : ICSVTestRunColumn
{
    public string Title { get; } = "Description";

    public string Value { get; } = "Value";

    public string Result { get; } = "Result";

    public string Time { get; } = "Time";

    public string Details { get; } = "Details";

    public string Errors { get; } = "Errors";

    public CSVRowDescriptionColumn()
    {
    }
}
