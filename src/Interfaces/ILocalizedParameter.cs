/*
 * Adds a read-only localized display name to a parameter.
 */
namespace IDEA.CommonModels.Interfaces;

public interface ILocalizedParameter : IParameter
{
    string LocalizedName { get; }
}
