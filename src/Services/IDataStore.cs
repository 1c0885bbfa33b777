/*
 * Async item store: add one item, or get them all back.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Jaldara.Services
{
    public interface IDataStore<T>
    {
        Task AddItemAsync(T item);
        Task<IEnumerable<T>> GetItemsAsync(bool forceRefresh = false);
    }
}
