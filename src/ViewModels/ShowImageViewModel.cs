/*
 * Holds a picture path for a full-size image page and closes the page by popping the modal from
 * the navigation that was passed in.
 */
using Jaldara.Views;
using Xamarin.Forms;

namespace Jaldara.ViewModels
{
    class ShowImageViewModel : BaseViewModel
    {
        public string ImageSource { get; set; }
        public INavigation Navigation { get; set; }

        public ShowImageViewModel(INavigation navigation, string ImageSource)
        {
            this.Navigation = navigation;
            this.ImageSource = ImageSource;
        }

        public Command CloseCommand => new Command(() =>
        {
            Navigation.PopModalAsync();
        });
    }
}
