/*
 * Starts the app with Host.Program.Init and checks what a user would meet. The first test checks
 * the layout: a navigation page whose root is a tabbed page with five tabs in a fixed order. The
 * second test points the static Constant.baseUrl at a loopback port where no server is started,
 * then waits for the tabs to finish loading and drives the Contact tab's links and booking button.
 */
using Jaldara.Constants;
using Jaldara.CustomRenderers;
using Jaldara.Views;
using System.Linq;
using Xamarin.Forms;
using Xunit;

namespace Jaldara.Tests
{
    /// <summary>
    /// Test classes in one xUnit collection don't run in parallel, which matters because the second
    /// test changes static state.
    /// </summary>
    [Collection("App")]
    public class StartTests
    {
        [Fact]
        public void App_shows_its_tabs_inside_a_navigation_page()
        {
            var app = Host.Program.Init();

            var tabs = (TabbedPage)((NavigationPage)app.MainPage).RootPage;
            // Assert.Equal compares the titles in order, so reordering the tabs fails this test.
            Assert.Equal(new[] { "Home", "Portfolio", "About", "Contact", "Browse" }, tabs.Children.Select(p => p.Title));
        }

        [Fact]
        public void With_the_API_down_the_tabs_stop_loading_and_stay_usable()
        {
            var api = Constant.baseUrl;
            Constant.baseUrl = $"http://localhost:{Ui.FreePort()}/";
            try
            {
                var app = Host.Program.Init();
                var contact = Ui.Tab<Contact>(app);
                var tabs = new Page[] { Ui.Tab<PortfolioPage>(app), Ui.Tab<AboutPage>(app), contact };
                // Single throws if a tab has no indicator or more than one; Until gives up after
                // 20 seconds.
                Ui.Until(() => tabs.All(tab => !Ui.Find<ActivityIndicator>(tab).Single().IsRunning));
                Assert.Equal(60, Ui.Find<CollectionView>(Ui.Tab<AboutPage>(app)).Single().HeightRequest);

                // The test passes only if running every link command and the booking command
                // throws nothing.
                foreach (var link in Ui.Find<ImageButton>(contact))
                    link.Command.Execute(link.CommandParameter);
                Ui.Find<Button>(contact).Single(b => b.Text == "BOOK US NOW").Command.Execute(null);
                // The booking page must be on top, and its picker has no items because no data
                // arrived.
                Assert.Empty(Ui.Find<RoundedPicker>(Assert.IsType<BookServicePage>(Ui.Top(app))).Single().Items);
            }
            finally
            {
                // Restored in finally so later tests see the real address even if an assertion
                // failed.
                Constant.baseUrl = api;
            }
        }
    }
}
