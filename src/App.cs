/*
 * Starts the app by registering the in-memory item store. It then shows five tabs inside a
 * NavigationPage, titling Home, Portfolio and Contact here.
 */
using Jaldara.Services;
using Jaldara.Views;
using Xamarin.Forms;

namespace Jaldara
{
    public class App : Application
    {
        public App()
        {
            // BaseViewModel.DataStore resolves IDataStore<Item> through this registration, and
            // each Get returns the same MockDataStore.
            DependencyService.Register<MockDataStore>();
            // The view models push and pop on MainPage.Navigation, hence the NavigationPage root.
            MainPage = new NavigationPage(new TabbedPage
            {
                Children =
                {
                    new ServicesPage { Title = "Home" },
                    new PortfolioPage { Title = "Portfolio" },
                    new AboutPage(),
                    new Contact { Title = "Contact" },
                    new ItemsPage(),
                }
            });
        }
    }
}
