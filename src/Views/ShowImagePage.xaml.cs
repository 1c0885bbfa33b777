/*
 * Shows one picture full size; its view model gets this page's Navigation, through which the close
 * button leaves the modal.
 */
using Jaldara.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldara.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ShowImagePage : ContentPage
    {
        public ShowImagePage(string imagePath)
        {
            InitializeComponent();
            BindingContext = new ShowImageViewModel(Navigation, imagePath);
        }
    }
}
