/*
 * Backs IDataStore<Item> with a list in memory, so items last only while the process runs.
 */
using Jaldara.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Jaldara.Services
{
    /// <summary>
    /// Keeps the items in memory; it starts empty.
    /// </summary>
    public class MockDataStore : IDataStore<Item>
    {
        readonly List<Item> items = new List<Item>();

        public Task AddItemAsync(Item item)
        {
            // Duplicates and nulls are kept as given; items come back in the order they were
            // added.
            items.Add(item);
            return Task.CompletedTask;
        }

        public Task<IEnumerable<Item>> GetItemsAsync(bool forceRefresh = false)
        {
            // Returns a copy, so items added later don't appear in a result already handed out.
            return Task.FromResult<IEnumerable<Item>>(items.ToArray());
        }
    }
}
