// Stand-in for the phone that loads the app: sets up Forms as a platform would, starts App,
// prints the alerts it shows and its tabs, and stays until Enter.
using Jaldara;
using System;
using System.Linq;
using System.Net;
using System.Net.Security;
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
            // The device trusts the mail stand-in's self-signed certificate (CN=localhost).
#pragma warning disable SYSLIB0014 // obsolete, but SmtpClient still asks this callback
            ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, errors) =>
                errors == SslPolicyErrors.None || certificate.Subject == "CN=localhost";
#pragma warning restore SYSLIB0014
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
