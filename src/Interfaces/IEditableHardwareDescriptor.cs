namespace IDEA.CommonModels.Interfaces;

/// <summary>
/// This combines the serializable hardware record with the editable copy. UpdateEditableData and
/// UpdateSerializableData move changes between the two.
/// </summary>
public interface IEditableHardwareDescriptor : IHardwareSerializableDescriptor, IEditableSettingDescriptor
{
    /// <summary>
    /// This is the structured form of the connection, kept alongside the ConnectionStr text held in
    /// the serializable data.
    /// </summary>
    IConnectionDescriptor ConnectionObj { get; }

    /// <summary>
    /// Searches in the stored data a value that matches the type provided and key.
    /// </summary>
    T GetDataValue<T>(string key);

    /// <summary>
    /// Updates the stored data with a new value given the data key.
    /// </summary>
    /// <typeparam name="T">New value type.</typeparam>
    /// <param name="key">Data key linked with the original value.</param>
    /// <param name="newValue">New value.</param>
    void SetDataValue<T>(string key, T newValue);
}
