/*
 * Names search directions: the next match, the previous match, or all.
 */
namespace IDEA.CommonModels.Enums.Search;

public enum SearchMode
{
    Next,
    Previous,
    All
}
