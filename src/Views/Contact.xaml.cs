/*
 * Code-behind for a XAML-compiled page that loads its markup and binds it to a contact view model.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldara.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Contact : ContentPage
    {
        public Contact()
        {
            InitializeComponent();

            // Each page instance creates its own view model rather than sharing one.
            BindingContext = new ViewModels.ContactViewModel();
        }
    }
}
