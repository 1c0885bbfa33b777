/*
 * Checks the items tab end to end. Two items added through the new-item form reach both the list
 * and the shared store. A reload keeps them, and selecting one opens its detail page and clears
 * the selection.
 */
using Jaldara.Models;
using Jaldara.Services;
using Jaldara.ViewModels;
using Jaldara.Views;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xunit;

namespace Jaldara.Tests
{
    [Collection("App")]
    public class BrowseTests
    {
        [Fact]
        public async Task Browse_adds_items_lists_them_and_opens_one()
        {
            // The earlier test's app lives on while its pages still load, and its Browse page would
            // take the "AddItem" message too. (A local function keeps it off this method's stack.)
            static WeakReference Current() => new WeakReference(Application.Current);
            var earlier = Current();
            // Building a new App replaces Application.Current, so the earlier one is left with
            // only weak references.
            var app = Host.Program.Init();
            Ui.Until(() =>
            {
                GC.Collect();
                GC.WaitForPendingFinalizers();
                return !earlier.IsAlive;
            });
            var browse = Ui.Tab<ItemsPage>(app);
            foreach (var name in new[] { "Chair", "Lamp" })
            {
                ((IMenuItemController)browse.ToolbarItems.Single(t => t.Text == "Add")).Activate();
                // The Add toolbar item opens the form as a modal.
                var newItem = Assert.IsType<NewItemPage>(Ui.Top(app));
                Ui.Find<Entry>(newItem).Single().Text = name;
                Ui.Find<Editor>(newItem).Single().Text = name + " in oak";
                ((IMenuItemController)newItem.ToolbarItems.Single(t => t.Text == "Save")).Activate();
                // Save pops the modal, so the stack is empty before the next item is added.
                Assert.Empty(app.MainPage.Navigation.ModalStack);
            }
            var list = Ui.Find<ListView>(browse).Single();
            var listed = (IEnumerable<Item>)list.ItemsSource;
            // Items appear in the order they were added.
            Assert.Equal(new[] { "Chair", "Lamp" }, listed.Select(i => i.Text));
            // Compared element by element; the store hands back a copy holding the same items.
            Assert.Equal(listed, await DependencyService.Get<IDataStore<Item>>().GetItemsAsync());

            ((ItemsViewModel)browse.BindingContext).LoadItemsCommand.Execute(null);
            // A reload from the store keeps both items and the descriptions typed into the editor.
            Assert.Equal(new[] { "Chair in oak", "Lamp in oak" }, listed.Select(i => i.Description));

            list.SelectedItem = listed.Last();
            // The detail page's title is the item's Text.
            Assert.Equal("Lamp", Assert.IsType<ItemDetailPage>(Ui.Top(app)).Title);
            // OnItemSelected cleared the selection after pushing the detail page.
            Assert.Null(list.SelectedItem);
        }
    }
}
