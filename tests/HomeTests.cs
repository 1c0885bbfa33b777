using Jaldara.Models;
using Jaldara.Views;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xunit;

namespace Jaldara.Tests
{
    [Collection("App")]
    public class HomeTests
    {
        [Fact]
        public void Home_lists_the_services_and_a_selected_one_opens_its_detail()
        {
            var app = Host.Program.Init();
            var list = Ui.Find<ListView>(Ui.Tab<ServicesPage>(app)).Single();
            var services = ((IEnumerable<clsService>)list.ItemsSource).ToList();
            Assert.Equal(new[] { "Villas", "Offices" }, services.Select(s => s.ServiceName));

            list.SelectedItem = services[1];

            var detail = Assert.IsType<ServiceDetailPage>(Ui.Top(app));
            Assert.Null(list.SelectedItem);
            var pictures = (IEnumerable<clsDocument>)detail.FindByName<CarouselView>("caroselView").ItemsSource;
            Assert.Equal(new[] { "o1.jpg", "o2.jpg" }, pictures.Select(p => p.ImagePath));
            Assert.Contains(Ui.Find<Label>(detail), l => l.Text == "Open plan offices");

            Ui.Find<ImageButton>(detail).First().Command.Execute(null);
            Assert.IsType<TabbedPage>(Ui.Top(app));
        }
    }
}
