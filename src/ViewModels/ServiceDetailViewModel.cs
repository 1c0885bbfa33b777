/*
 * Backs a service detail page with the service passed in and its DocumentsList as imagesList. Its
 * commands book the service, show a picture full size on a modal page, or close the page.
 */
using Jaldara.Models;
using Jaldara.Views;
using System.Collections.Generic;
using Xamarin.Forms;

namespace Jaldara.ViewModels
{
    public class ServiceDetailViewModel : BaseViewModel
    {
        public List<clsDocument> imagesList { get; set; }
        public clsService serviceDetail { get; set; }
        public ServiceDetailViewModel(clsService serviceDetail)
        {
            this.serviceDetail = serviceDetail;
            // serviceDetail must not be null. imagesList refers to the same list object as the
            // service's DocumentsList; it is not a copy.
            imagesList = serviceDetail.DocumentsList;
        }
        public Command BookNowCommand => new Command(() =>
        {
            Application.Current.MainPage.Navigation.PushAsync(new BookServicePage(serviceDetail));
        });
        /// <summary>
        /// Shows a tapped picture full size.
        /// </summary>
        public Command<string> ViewImageCommand => new Command<string>(imgPath =>
        {
            Application.Current.MainPage.Navigation.PushModalAsync(new ShowImagePage(imgPath));
        });
        public Command CloseCommand => new Command(() =>
        {
            Application.Current.MainPage.Navigation.PopAsync();
        });
    }
}
