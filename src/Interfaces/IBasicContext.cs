/*
 * Declares a data context that finds an entity by key values, saves changes synchronously or
 * asynchronously, and deletes one or many items. It also renames an item whose type has both an Id
 * and a Name; useLocalSet defaults to false.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace IDEA.CommonModels.Interfaces;

public interface IBasicContext
{
    TEntity Find<TEntity>(params object[] keyValues) where TEntity : class;
    int SaveChanges();
    Task<int> SaveChangesAsync(CancellationToken cancellationToken);
    Task<bool> DeleteItem(object item);
    Task<bool> DeleteItems(IEnumerable<object> items);
    Task<bool> RenameItem<TKeyNameData>(TKeyNameData keyNameData, string newName, bool useLocalSet = default) where TKeyNameData : class, IKeyData, INameData;
}
