using Xamarin.Forms;

namespace Jaldara.Views
{
    using Jaldara.ViewModels;
    using Xamarin.Forms.Xaml;
    
    
    [XamlCompilationAttribute(XamlCompilationOptions.Compile)]
    public partial class ServicesPage : ContentPage
    {
        
        public ServicesPage()
        {
            NavigationPage.SetHasNavigationBar(this, false);
            this.InitializeComponent();
            // The XAML bindings ServicesList, SelectedService and busyFetchingData all resolve
            // against this view model.
            BindingContext = new ServiceViewModel();
        }
    }
}
