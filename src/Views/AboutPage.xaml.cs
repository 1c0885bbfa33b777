/*
 * About tab code-behind: builds the XAML, then binds a fresh AboutViewModel, the source of its
 * text and team.
 */
using Jaldara.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldara.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AboutPage : ContentPage
    {
        public AboutPage()
        {
            InitializeComponent();
            BindingContext = new AboutViewModel();
        }
    }
}
