using Jaldara.Constants;
using Jaldara.Models;
using Jaldara.Views;
using Newtonsoft.Json;
using RestSharp;
using System.Collections.Generic;
using Xamarin.Forms;

namespace Jaldara.ViewModels
{
    public class ServiceViewModel : BaseViewModel
    {
        private bool _busyFetchingData;
        public bool busyFetchingData
        {
            get => _busyFetchingData;
            set
            {
                _busyFetchingData = value;
                OnPropertyChanged("busyFetchingData");
            }
        }
        public List<clsService> ServicesList { get; set; }
        clsService _selectedService;
        /// <summary>
        /// Selecting a service opens its detail page, then clears the selection so that the same
        /// service can be opened again.
        /// </summary>
        public clsService SelectedService
        {
            get => _selectedService;
            set
            {
                _selectedService = value;
                OnPropertyChanged("SelectedService");
                if (value != null)
                {
                    Application.Current.MainPage.Navigation.PushAsync(new ServiceDetailPage(value));
                    SelectedService = null;
                }
            }
        }
        public ServiceViewModel()
        {
            FetchData();
        }
        /// <summary>
        /// Loads synchronously, so ServicesList is filled when the constructor returns
        /// (BookingViewModel copies it right after).
        /// </summary>
        void FetchData()
        {
            busyFetchingData = true;
            var client = new RestClient(Constant.baseUrl);
            var request = new RestRequest("myapi/getallservices", Method.GET);
            var response = client.Execute(request);
            ServicesList = JsonConvert.DeserializeObject<List<clsService>>(response.Content) ?? new List<clsService>();
            busyFetchingData = false;
        }
    }
}
