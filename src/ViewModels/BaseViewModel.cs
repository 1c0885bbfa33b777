/*
 * Base for view models: raises PropertyChanged for IsBusy and Title so bindings update, and hands
 * out the registered item store.
 */
using Jaldara.Models;
using Jaldara.Services;
using System.ComponentModel;
using Xamarin.Forms;

namespace Jaldara.ViewModels
{
    public class BaseViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Looked up on every read, so it follows whatever IDataStore&lt;Item&gt; is registered at
        /// that moment; App registers MockDataStore.
        /// </summary>
        public IDataStore<Item> DataStore => DependencyService.Get<IDataStore<Item>>();

        bool isBusy;
        public bool IsBusy
        {
            get => isBusy;
            set
            {
                isBusy = value;
                // Raised even when the value is unchanged.
                OnPropertyChanged("IsBusy");
            }
        }

        string title;
        public string Title
        {
            get => title;
            set
            {
                title = value;
                OnPropertyChanged("Title");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            // The ?. skips raising when nothing has subscribed yet.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
