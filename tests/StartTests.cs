using System.Linq;
using Xamarin.Forms;
using Xunit;

namespace Jaldara.Tests
{
    [Collection("App")]
    public class StartTests
    {
        [Fact]
        public void App_shows_its_tabs_inside_a_navigation_page()
        {
            var app = Host.Program.Init();

            var tabs = (TabbedPage)((NavigationPage)app.MainPage).RootPage;
            Assert.Equal(new[] { "Home", "Portfolio", "About", "Contact", "Browse" }, tabs.Children.Select(p => p.Title));
        }
    }
}
