namespace IDEA.CommonModels.Interfaces;

/// <summary>
/// Edits made to the editable copy are lost on save unless UpdateSerializableData is called first.
/// </summary>
public interface IEditableSettingDescriptor
{
    /// <summary>
    /// Updates current editable data with current serializable data.
    /// </summary>
    void UpdateEditableData();

    /// <summary>
    /// Updates current serializable data with current editable data.
    /// </summary>
    void UpdateSerializableData();
}
