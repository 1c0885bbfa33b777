/*
 * Keeps the browse list of Items in step with DataStore. LoadItemsCommand reloads the whole list,
 * and an AddItem message from NewItemPage appends the new item and stores it.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Collections.ObjectModel;
using Xamarin.Forms;

using Jaldara.Models;
using Jaldara.Views;

namespace Jaldara.ViewModels
{
    public class ItemsViewModel : BaseViewModel
    {
        public ObservableCollection<Item> Items { get; set; }
        public Command LoadItemsCommand { get; set; }

        public ItemsViewModel()
        {
            Title = "Browse";
            Items = new ObservableCollection<Item>();
            LoadItemsCommand = new Command(async () => await ExecuteLoadItemsCommand());

            // The item is added to the visible list before AddItemAsync is awaited, so it shows
            // even while the save is still running.
            MessagingCenter.Subscribe<NewItemPage, Item>(this, "AddItem", async (obj, item) =>
            {
                Items.Add(item);
                await DataStore.AddItemAsync(item);
            });
        }

        async Task ExecuteLoadItemsCommand()
        {
            // A call made while a load is running returns at once. Errors are only logged, and
            // finally clears IsBusy so a failed load doesn't block the next one.
            if (IsBusy)
                return;

            IsBusy = true;

            try
            {
                // The list is cleared before the fetch, so it stays empty if GetItemsAsync throws.
                Items.Clear();
                var items = await DataStore.GetItemsAsync(true);
                foreach (var item in items)
                {
                    Items.Add(item);
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }
    }
}
