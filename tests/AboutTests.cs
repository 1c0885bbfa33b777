using Jaldara.Models;
using Jaldara.Views;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xunit;

namespace Jaldara.Tests
{
    [Collection("App")]
    public class AboutTests
    {
        [Fact]
        public void About_shows_the_studio_and_its_team()
        {
            var app = Host.Program.Init();
            var about = Ui.Tab<AboutPage>(app);
            var team = Ui.Find<CollectionView>(about).Single();
            Ui.Until(() => team.ItemsSource != null);

            Assert.Contains(Ui.Find<Label>(about), l => l.Text == "A studio of three");
            // The names come back in the order of the fixture's getallusers records.
            Assert.Equal(new[] { "Ann", "Bob", "Cy" }, ((IEnumerable<clsUser>)team.ItemsSource).Select(u => u.Name));
            Assert.Equal(465, team.HeightRequest);
        }
    }
}
