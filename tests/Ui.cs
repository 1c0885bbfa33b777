/*
 * Holds static helpers the tests use to wait for the app and to walk its pages. Until polls a
 * condition. Tab and Top assume MainPage is a NavigationPage around a TabbedPage. Find walks the
 * logical tree, and FreePort picks a loopback port.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xamarin.Forms;

namespace Jaldara.Tests
{
    /// <summary>
    /// Reads the app the way a person would: its tabs, the page on top, the views a page shows.
    /// </summary>
    public static class Ui
    {
        public static void Until(Func<bool> done)
        {
            // The condition is checked before the first sleep, so it returns at once if already
            // true, and then every 20 ms.
            for (var start = DateTime.Now; !done(); Thread.Sleep(20))
            {
                if (DateTime.Now - start > TimeSpan.FromSeconds(20))
                    throw new TimeoutException();
            }
        }

        public static T Tab<T>(App app) where T : Page
        {
            // Single throws unless exactly one tab has type T.
            return ((TabbedPage)((NavigationPage)app.MainPage).RootPage).Children.OfType<T>().Single();
        }

        public static Page Top(App app)
        {
            // A modal page, if any, hides the main page; a navigation page yields the page pushed
            // on top.
            var page = app.MainPage.Navigation.ModalStack.LastOrDefault() ?? app.MainPage;
            return page is NavigationPage navigation ? navigation.CurrentPage : page;
        }

        public static IEnumerable<T> Find<T>(Element root)
        {
            // Yields each child before its descendants; the root itself is never yielded.
            foreach (var child in ((IElementController)root).LogicalChildren)
            {
                if (child is T found)
                    yield return found;
                foreach (var inner in Find<T>(child))
                    yield return inner;
            }
        }

        public static int FreePort()
        {
            // Port 0 lets the system choose; the port is released on Stop, so nothing holds it
            // afterwards.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
