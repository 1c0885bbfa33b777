/*
 * Loads contact details from the REST API on construction and exposes the first record as contact,
 * along with commands to open the booking page and the social media profiles. FetchData runs
 * unawaited from the constructor, so contact stays null until the response arrives, and
 * busyFetchingData is true meanwhile.
 */
using Jaldara.Constants;
using Jaldara.Models;
using Jaldara.Views;
using Newtonsoft.Json;
using RestSharp;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Essentials;

namespace Jaldara.ViewModels
{
    public class ContactViewModel : BaseViewModel
    {
        private bool _busyFetchingData { get; set; }
        public bool busyFetchingData
        {
            get => _busyFetchingData;
            set
            {
                _busyFetchingData = value;
                OnPropertyChanged("busyFetchingData");
            }
        }
        public List<clsContact> contactsList { get; set; }
        public clsContact _contact { get; set; }
        public clsContact contact
        {
            get => _contact;
            set
            {
                _contact = value;
                OnPropertyChanged("contact");
            }
        }
        public ContactViewModel()
        {
            FetchData();
        }
        async void FetchData()
        {
            busyFetchingData = true;

            var client = new RestClient(Constant.baseUrl);
            var request = new RestRequest("myapi/getcontactdetail", Method.GET);
            var response = await client.ExecuteGetAsync<List<clsContact>>(request);
            // A null deserialization result becomes an empty list. contact then stays null and the
            // social media command returns without opening anything.
            contactsList = JsonConvert.DeserializeObject<List<clsContact>>(response.Content) ?? new List<clsContact>();
            contact = contactsList.FirstOrDefault();
            busyFetchingData = false;
        }
        /// <summary>
        /// Pushes a booking page with no preselected service onto the main page's navigation stack.
        /// </summary>
        public Command BookNowCommand => new Command(() =>
        {
            Application.Current.MainPage.Navigation.PushAsync(new BookServicePage());
        });
        /// <summary>
        /// "fb" opens the Facebook link. Any other parameter opens the Instagram link. Neither opens
        /// before the contact has loaded.
        /// </summary>
        public Command<string> OpenSocialMediaProfile => new Command<string>(async param =>
        {
            if (contact == null)
                return;
            // The comparison is exact and case-sensitive, so "FB" opens the Instagram link; param
            // must not be null.
            if (param.Equals("fb"))
            {
                await Browser.OpenAsync(contact.FacebookLink);
            }
            else
            {
                await Browser.OpenAsync(contact.InstagramLink);
            }
        });
    }
}
