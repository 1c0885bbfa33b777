// Stand-in for the phone that loads the app: sets up Forms as a platform would, starts App,
// prints the alerts it shows and its tabs, and stays until Enter.
using Jaldara;
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Host
{
    public static class Program
    {
        /// <summary>
        /// The host's part of the start, also used by the tests.
        /// </summary>
        public static App Init()
        {
            Device.PlatformServices = new PlatformServices();
            DependencyService.RegisterSingleton<ISystemResourcesProvider>(new SystemResources());
            MessagingCenter.Unsubscribe<Page, AlertArguments>(typeof(Program), Page.AlertSignalName);
            MessagingCenter.Subscribe<Page, AlertArguments>(typeof(Program), Page.AlertSignalName, (page, alert) =>
            {
                Console.WriteLine($"Alert: {alert.Title}: {alert.Message}");
                alert.SetResult(false);
            });
            var app = new App();
            // A platform sets this once the page is shown; DisplayAlert waits for it.
            app.MainPage.IsPlatformEnabled = true;
            return app;
        }

        static void Main()
        {
            var app = Init();
            var tabs = (TabbedPage)((NavigationPage)app.MainPage).CurrentPage;
            Console.WriteLine("Tabs: " + string.Join(", ", tabs.Children.Select(p => p.Title)));
            Console.WriteLine("Press Enter to quit.");
            Console.ReadLine();
        }
    }
}
