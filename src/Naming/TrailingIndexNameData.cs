namespace IDEA.CommonModels.Naming
{
    /// <summary>Stores the data of a name with a trailing index.</summary>
    /// <param name="BaseName">The body/prefix of the name, the part that ends before the trailing number or its delimiter</param>
    /// <param name="HasSpace">Flag to determine if the trailing number is separated from the base name by a space</param>
    /// <param name="Index">The trailing number or its index, if any</param>
    public record TrailingIndexNameData(string BaseName, bool HasSpace, int Index);
}
