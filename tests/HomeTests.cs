/*
 * Checks the Home tab's service list against the fixture and the detail page it opens, including
 * the carousel pictures, the back button and the full-size picture modal.
 */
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
            // Services keep the order of the fixture's getallservices records.
            Assert.Equal(new[] { "Villas", "Offices" }, services.Select(s => s.ServiceName));

            // Setting SelectedItem stands for a tap. Through the binding,
            // ServiceViewModel.SelectedService pushes the detail page and resets itself, which
            // also clears the list's selection.
            list.SelectedItem = services[1];

            var detail = Assert.IsType<ServiceDetailPage>(Ui.Top(app));
            Assert.Null(list.SelectedItem);
            var pictures = (IEnumerable<clsDocument>)detail.FindByName<CarouselView>("carouselView").ItemsSource;
            // The carousel shows the selected service's DocumentsList, here the two Offices
            // pictures.
            Assert.Equal(new[] { "o1.jpg", "o2.jpg" }, pictures.Select(p => p.ImagePath));
            Assert.Contains(Ui.Find<Label>(detail), l => l.Text == "Open plan offices");

            // The detail page's first image button goes back, leaving the tabbed page on top.
            Ui.Find<ImageButton>(detail).First().Command.Execute(null);
            Assert.IsType<TabbedPage>(Ui.Top(app));
        }

        [Fact]
        public void A_tapped_picture_of_a_service_shows_full_size_until_closed()
        {
            var app = Host.Program.Init();
            var list = Ui.Find<ListView>(Ui.Tab<ServicesPage>(app)).Single();
            var service = ((IEnumerable<clsService>)list.ItemsSource).Last();
            list.SelectedItem = service;
            var carousel = Ui.Top(app).FindByName<CarouselView>("carouselView");
            // The test builds one carousel item from its template itself and binds it to the
            // second picture, as the carousel would.
            var picture = (View)carousel.ItemTemplate.CreateContent();
            picture.BindingContext = service.DocumentsList[1];

            var tap = (TapGestureRecognizer)Ui.Find<Image>(picture).Single().GestureRecognizers.Single();
            // Runs the tap's command with its parameter, as a real tap would.
            tap.Command.Execute(tap.CommandParameter);

            // The full-size picture opens as a modal, not a pushed page.
            var shown = Assert.IsType<ShowImagePage>(Assert.Single(app.MainPage.Navigation.ModalStack));
            // The path arrives unchanged as a file image source.
            Assert.Equal("o2.jpg", ((FileImageSource)Ui.Find<Image>(shown).Single().Source).File);
            Ui.Find<ImageButton>(shown).Single().Command.Execute(null);
            // The close button pops the modal again.
            Assert.Empty(app.MainPage.Navigation.ModalStack);
        }
    }
}
