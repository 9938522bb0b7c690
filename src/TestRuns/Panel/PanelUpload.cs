using System.Text.Json;

namespace IDEA.CommonModels.TestRuns.Panel;

/// <summary>
/// The JSON text of one panel upload.
/// </summary>
public sealed record PanelUpload(string Json)
{
    /// <summary>
    /// Deserializes the upload's JSON text.
    /// </summary>
    public PanelUploadData Read() => JsonSerializer.Deserialize<PanelUploadData>(Json);
}
