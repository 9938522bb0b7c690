namespace IDEA.CommonModels.Importing;

/// <summary>
/// None is the default value, reported when an import produced none of the other outcomes.
/// </summary>
public enum ImportResult
{
    None,
    Imported,       // New items where inserted/updated on database.
    Modified,       // An existing item name was changed on database.
    /// <summary>
    /// This is reported when the element already exists in a consistent state, so nothing needed
    /// writing.
    /// </summary>
    FoundConsistentElement,
}
