namespace IDEA.CommonModels
{
    /// <summary>
    /// State of a given element in the <see cref="Revision.Tracker.RevisionTracker{T}"/> since save.
    /// </summary>
    public enum ElementState
    {
        /// <summary>
        /// The element does not exist in the save data nor the current element file.
        /// </summary>
        NotApplicable,

        /// <summary>
        /// The element does not exist in the save data, or it hasn't been saved.
        /// </summary>
        Added,

        /// <summary>
        /// The element has unsaved changes.
        /// </summary>
        Modified,

        /// <summary>
        /// The element exists in the save data, but its file is missing.
        /// </summary>
        Deleted
    }
}
