/*
 * Compiled-XAML page where each instance binds to its own new PortfolioViewModel.
 */
using Jaldara.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldara.Views {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PortfolioPage : ContentPage {
        public PortfolioPage() {
            InitializeComponent();
            // Set after InitializeComponent so the XAML-created elements inherit this context.
            BindingContext = new PortfolioViewModel();
        }
    }
}
