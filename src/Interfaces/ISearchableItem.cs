/*
 * Exposes the text that an item offers to a searcher.
 */
namespace IDEA.CommonModels.Interfaces;

public interface ISearchableItem
{
    string SearchProperty { get; }
}
