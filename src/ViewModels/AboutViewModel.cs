/*
 * Loads the about-page content and the user list from the REST API and exposes them as bindable
 * properties. The constructor starts FetchData without waiting for it, so about, aboutProperty and
 * usersList stay null until the requests finish, and busyFetchingData is true meanwhile so the
 * view can show a loading state. The two requests run one after the other on the same client.
 */
using Jaldara.Constants;
using Jaldara.Models;
using Newtonsoft.Json;
using RestSharp;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Essentials;
using System.Linq;

namespace Jaldara.ViewModels
{
    public class AboutViewModel : BaseViewModel
    {
        private bool _busyFetchingData;

        public List<clsAbout> about { get; set; }
        public clsAbout _aboutProperty { get; set; }
        public clsAbout aboutProperty
        {
            get => _aboutProperty;
            set
            {
                _aboutProperty = value;
                OnPropertyChanged("aboutProperty");
            }
        }
        private ObservableCollection<clsUser> _usersList { get; set; }
        private int _collectionViewHeight { get; set; }
        public int collectionViewHeight
        {
            get=>_collectionViewHeight;
            set
            {
                _collectionViewHeight = value;
                OnPropertyChanged("collectionViewHeight");
            }
        }
        public ObservableCollection<clsUser> usersList
        {
            get => _usersList;
            set
            {
                _usersList = value;
                // Sizes the bound collection view from the new list at 135 per user plus 60, so 3
                // users give 465. Count is read before anything else, so assigning null throws
                // here.
                collectionViewHeight = (usersList.Count * 135) + 60;
                OnPropertyChanged("usersList");
            }
        }
        public bool busyFetchingData
        {
            get => _busyFetchingData;
            set
            {
                _busyFetchingData = value;
                OnPropertyChanged("busyFetchingData");
            }
        }
        public AboutViewModel()
        {
            Title = "About";
            FetchData();
            OpenWebCommand = new Command(async () => await Browser.OpenAsync("https://xamarin.com"));
        }
        async void FetchData()
        {
            busyFetchingData = true;
            var client = new RestClient(Constant.baseUrl);
            var request = new RestRequest("myapi/getaboutdetail", Method.GET);
            var response = await client.ExecuteGetAsync<List<clsAbout>>(request);
            // Parses the raw body with Json.NET; a null result becomes an empty list so
            // FirstOrDefault below always has a list to read.
            about = JsonConvert.DeserializeObject<List<clsAbout>>(response.Content) ?? new List<clsAbout>();
            // Only the first record is shown; an empty array leaves aboutProperty null.
            aboutProperty = about.FirstOrDefault();
            request = new RestRequest("myapi/getallusers", Method.GET);
            var responseUsers = await client.ExecuteGetAsync<ObservableCollection<clsUser>>(request);
            usersList = JsonConvert.DeserializeObject<ObservableCollection<clsUser>>(responseUsers.Content) ?? new ObservableCollection<clsUser>();
            busyFetchingData = false;
        }
        public ICommand OpenWebCommand { get; }
    }
}
