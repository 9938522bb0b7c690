/*
 * Names the search match options: whole word, case, and advanced options.
 */
namespace IDEA.CommonModels.Enums.Search;

public enum MatchMode
{
    WholeWord,
    Case,
    AdvancedOptions
}
