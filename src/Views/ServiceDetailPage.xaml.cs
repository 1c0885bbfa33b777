/*
 * Displays one service on a compiled XAML page whose bindings read from a view model built from
 * that service.
 */
using Jaldara.Models;
using Jaldara.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldara.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ServiceDetailPage : ContentPage
    {
        public ServiceDetailPage(clsService service)
        {
            InitializeComponent();
            // XAML bindings on this page resolve against this view model.
            BindingContext = new ServiceDetailViewModel(service);
        }
    }
}
