using Jaldara.Constants;
using Jaldara.CustomRenderers;
using Jaldara.Views;
using System.Linq;
using Xamarin.Forms;
using Xunit;

namespace Jaldara.Tests
{
    [Collection("App")]
    public class ContactTests
    {
        [Fact]
        public void Contact_shows_the_first_record_and_books_with_no_service_chosen()
        {
            var app = Host.Program.Init();
            var contact = Ui.Tab<Contact>(app);
            // 555 0101 belongs to the first of the fixture's two contact records.
            Ui.Until(() => Ui.Find<Label>(contact).Any(l => l.Text == "555 0101"));

            Ui.Find<Button>(contact).Single(b => b.Text == "BOOK US NOW").Command.Execute(null);

            var booking = Assert.IsType<BookServicePage>(Ui.Top(app));
            var picker = Ui.Find<RoundedPicker>(booking).Single();
            // One picker entry per service in the fixture.
            Assert.Equal(2, picker.Items.Count);
            // Opened from Contact, the form starts with no service chosen.
            Assert.Null(picker.SelectedItem);

            using var mail = new Stub("Mail", "", "Listening");
            Constant.mailHost = "localhost";
            BookingTests.Fill(booking);
            Ui.Find<RoundedEditor>(booking).Single().Text = "Any service";
            Ui.Find<Button>(booking).Single(b => b.Text == "Submit").Command.Execute(null);
            // The message reaches the mail even though no service was picked.
            Ui.Until(() => mail.Output.Contains("Any service"));
        }
    }
}
