using Jaldara.Models;
using Jaldara.Views;
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using Xamarin.Forms;
using Xunit;

namespace Jaldara.Tests
{
    [Collection("App")]
    public class PortfolioTests
    {
        [Fact]
        public void Portfolio_shows_the_gallery_in_rows_of_8_and_a_tap_opens_the_photo_browser()
        {
            var app = Host.Program.Init();
            var list = Ui.Tab<PortfolioPage>(app).FindByName<ListView>("ImageListView");
            // TemplatedItems holds the cells the ListView made for its rows.
            var rows = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
            // Ten pictures make one full row of eight and a second row of two.
            Ui.Until(() => rows.Count == 2);
            // A phone's ListView learns of rows added after it was bound only through this.
            Assert.IsAssignableFrom<INotifyCollectionChanged>(list.ItemsSource);

            var first = (PortfolioModel)rows[0].BindingContext;
            var last = (PortfolioModel)rows[1].BindingContext;
            Assert.Equal(Enumerable.Range(1, 8).Select(i => $"https://studio.example/g{i}.jpg"),
                new[] { first.image1, first.image2, first.image3, first.image4, first.image5, first.image6, first.image7, first.image8 });
            // The second row holds g9 and g10; its remaining six slots stay null.
            Assert.Equal(new[] { "https://studio.example/g9.jpg", "https://studio.example/g10.jpg", null, null, null, null, null, null },
                new[] { last.image1, last.image2, last.image3, last.image4, last.image5, last.image6, last.image7, last.image8 });

            // The second image of the last row shows g10.
            var tap = (TapGestureRecognizer)Ui.Find<Image>(((ViewCell)rows[1]).View).ElementAt(1).GestureRecognizers.Single();
            var shown = new StringWriter();
            var console = Console.Out;
            Console.SetOut(shown);
            tap.Command.Execute(tap.CommandParameter);
            Console.SetOut(console);
            // Photo 10 of 10: the browser gets all ten pictures and starts at index 9, the tapped
            // one.
            Assert.Equal("PhotoBrowser: https://studio.example/g10.jpg (photo 10 of 10)", shown.ToString().Trim());
        }
    }
}
