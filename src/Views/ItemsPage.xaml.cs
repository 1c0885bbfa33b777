/*
 * Items tab code-behind: opens a detail page for a tapped item and the new-item form as a modal.
 * It fills the list on appearing when the list is empty.
 */
using Jaldara.Models;
using Jaldara.ViewModels;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldara.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ItemsPage : ContentPage
    {
        readonly ItemsViewModel viewModel;

        public ItemsPage()
        {
            InitializeComponent();
            BindingContext = viewModel = new ItemsViewModel();
        }

        async void OnItemSelected(object sender, SelectedItemChangedEventArgs args)
        {
            // Clearing the selection below raises this again with no item.
            if (!(args.SelectedItem is Item item))
                return;
            await Navigation.PushAsync(new ItemDetailPage(new ItemDetailViewModel(item)));
            ItemsListView.SelectedItem = null;
        }

        async void AddItem_Clicked(object sender, EventArgs e)
        {
            // The NavigationPage wrapper gives the form a bar where its Save toolbar item appears.
            await Navigation.PushModalAsync(new NavigationPage(new NewItemPage()));
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Loads only while the list is empty, so returning to the tab does not reload items
            // already shown.
            if (viewModel.Items.Count == 0)
                viewModel.LoadItemsCommand.Execute(null);
        }
    }
}
