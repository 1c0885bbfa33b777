/*
 * Loads the gallery from the REST API, lays it out as rows of up to eight image paths for a list
 * view, and opens a photo browser over the whole gallery when a picture is tapped. The constructor
 * must create portfolioModelList before FetchData starts, because the portfolioList setter adds
 * rows to that existing collection. FetchData runs unawaited, so rows arrive after construction
 * while busyFetchingData is true. Every later assignment to portfolioList appends more rows and
 * does not replace the earlier ones.
 */
using Jaldara.Constants;
using Jaldara.Models;
using Newtonsoft.Json;
using RestSharp;
using Stormlion.PhotoBrowser;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Forms;

namespace Jaldara.ViewModels
{
    public class PortfolioViewModel : BaseViewModel
    {
        private bool _busyFetchingData;

        public List<clsDocument> _portfolioList { get; set; }
        private ObservableCollection<PortfolioModel> _portfolioModelList { get; set; }
        public ObservableCollection<PortfolioModel> portfolioModelList
        {
            get => _portfolioModelList;
            set 
            {
                _portfolioModelList = value;
                OnPropertyChanged("portfolioModelList");
            }
        }
        /// <summary>
        /// Groups the gallery into rows of 8, putting element i + j into image(j + 1). For example,
        /// 19 images give 3 models, and the last one has image1 to image3 set and the rest null.
        /// Models are added to the existing portfolioModelList in place, which tells the ListView of
        /// each new row.
        /// </summary>
        public List<clsDocument> portfolioList
        {
            get => _portfolioList;
            set
            {
                _portfolioList = value;
                // i runs 0, 8, 16 and so on while it is at most Count - 1. An empty list gives
                // Count - 1 = -1, so the loop doesn't run and no rows are added. Count is read
                // from the new value, so assigning null throws.
                for (int i = 0; i <= portfolioList.Count - 1; i += 8)
                {
                    PortfolioModel portfolioModel = new PortfolioModel();
                    for(int j = 0; j <= 7; j++)
                    {
                        // ElementAtOrDefault returns null past the end of the list, and that is
                        // how a short final row leaves its trailing slots unset. A null entry in
                        // the middle of the list leaves its slot unset in the same way.
                        if (portfolioList.ElementAtOrDefault(i + j) != null && j == 0)
                        {
                            portfolioModel.image1 = _portfolioList[i+j].ImagePath;
                        }
                        if (portfolioList.ElementAtOrDefault(i + j) != null && j == 1)
                        {
                            portfolioModel.image2 = _portfolioList[i + j].ImagePath;
                        }
                        if (portfolioList.ElementAtOrDefault(i + j) != null && j == 2)
                        {
                            portfolioModel.image3 = _portfolioList[i + j].ImagePath;
                        }
                        if (portfolioList.ElementAtOrDefault(i + j) != null && j == 3)
                        {
                            portfolioModel.image4 = _portfolioList[i + j].ImagePath;
                        }
                        if (portfolioList.ElementAtOrDefault(i + j) != null && j == 4)
                        {
                            portfolioModel.image5 = _portfolioList[i + j].ImagePath;
                        }
                        if (portfolioList.ElementAtOrDefault(i + j) != null && j == 5)
                        {
                            portfolioModel.image6 = _portfolioList[i + j].ImagePath;
                        }
                        if (portfolioList.ElementAtOrDefault(i + j) != null && j == 6)
                        {
                            portfolioModel.image7 = _portfolioList[i + j].ImagePath;
                        }
                        if (portfolioList.ElementAtOrDefault(i + j) != null && j == 7)
                        {
                            portfolioModel.image8 = _portfolioList[i + j].ImagePath;
                        }
                    }
                    portfolioModelList.Add(portfolioModel);
                }
                OnPropertyChanged("portfolioList");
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
        public PortfolioViewModel() 
        {
            portfolioModelList = new ObservableCollection<PortfolioModel>();
            FetchData(); 
        }
        async void FetchData()
        {
            busyFetchingData = true;

            var client = new RestClient(Constant.baseUrl);
            var request = new RestRequest("myapi/getgallary", Method.GET);
            var response = await client.ExecuteGetAsync<List<clsDocument>>(request);
            // A null deserialization result becomes an empty list, which adds no rows.
            portfolioList = JsonConvert.DeserializeObject<List<clsDocument>>(response.Content) ?? new List<clsDocument>();
            busyFetchingData = false;
        }
        public Command<string> ViewImageCommand => new Command<string>(imgPath =>
        {
            // The browser is built from the flat gallery, not from the rows. Swiping therefore
            // moves through every image in server order, and each photo is titled with its
            // Remarks.
            var photoBrowser = new PhotoBrowser();
            photoBrowser.Photos = new List<Photo>();
            foreach(var item  in portfolioList)
            {
                photoBrowser.Photos.Add(new Photo() { URL= item.ImagePath, Title = item.Remarks});
            }
            // Starts at the first photo whose URL equals the tapped path, so with duplicate paths
            // the earliest one is chosen. If none matches, selected is null and IndexOf returns
            // -1.
            var selected = photoBrowser.Photos.Where(x => x.URL.Equals(imgPath)).FirstOrDefault();
            photoBrowser.StartIndex = photoBrowser.Photos.IndexOf(selected);
            photoBrowser.EnableGrid = true;
            photoBrowser.Show();
        });
    }
}
