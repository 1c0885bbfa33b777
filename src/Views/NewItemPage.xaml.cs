using Jaldara.Models;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldara.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NewItemPage : ContentPage
    {
        public Item Item { get; set; }

        public NewItemPage()
        {
            InitializeComponent();
            Item = new Item();
            BindingContext = this;
        }

        // ItemsViewModel subscribes to "AddItem" and adds the item to the list and the store.
        async void Save_Clicked(object sender, EventArgs e)
        {
            MessagingCenter.Send(this, "AddItem", Item);
            await Navigation.PopModalAsync();
        }
    }
}
