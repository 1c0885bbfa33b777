/*
 * Builds the service-booking page and binds it to a BookingViewModel, created either empty or from
 * a chosen service plus this page's navigation.
 */
using Jaldara.CustomRenderers;
using Jaldara.Models;
using Jaldara.ViewModels;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldara.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BookServicePage : ContentPage
    {
        public BookServicePage()
        {
            InitializeComponent();
            // This view model gets no service and no Navigation object.
            BindingContext = new BookingViewModel();
        }

        public BookServicePage(clsService service)
        {
            InitializeComponent();
            BindingContext = new BookingViewModel(service,Navigation);
        }
    }
}
