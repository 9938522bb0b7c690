/*
 * Declares a searcher over searchable items, with search and filter text, match-case and
 * whole-word switches, option lists, and a result count and text. Enable, Disable, Toggle and
 * ClearResults each return a task to await.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace IDEA.CommonModels.Interfaces;

public interface IItemSearcher
{
    bool Enabled { get; set; }
    bool MatchCase { get; set; }
    int ResultCount { get; set; }
    string ResultText { get; set; }
    string FilterText { get; set; }
    string SearchText { get; set; }
    bool MatchWholeWord { get; set; }
    bool DisplayOptions { get; set; }
    ObservableCollection<string> Options { get; set; }
    ObservableCollection<string> SelectedOptions { get; set; }
    IEnumerable<ISearchableItem> Items { get; }

    Task Enable();
    Task Disable();
    Task Toggle();
    Task ClearResults();
}
