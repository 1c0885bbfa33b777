using Jaldara.Constants;
using Jaldara.CustomRenderers;
using Jaldara.Models;
using Jaldara.Views;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xunit;

namespace Jaldara.Tests
{
    [Collection("App")]
    public class BookingTests : IDisposable
    {
        /// <summary>
        /// Alert messages in the order they were shown.
        /// </summary>
        readonly List<string> alerts = new List<string>();
        /// <summary>
        /// A new App for each fact, since xUnit builds a new class instance per test; building it
        /// also replaces Application.Current.
        /// </summary>
        readonly App app = Host.Program.Init();
        readonly BookServicePage booking;

        /// <summary>
        /// Home, the second service, BOOK US NOW, and the form filled but for the message.
        /// </summary>
        public BookingTests()
        {
            Constant.mailHost = "localhost";
            // Host.Program still answers each alert; this extra subscriber only records the
            // message.
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (page, alert) => alerts.Add(alert.Message));
            var list = Ui.Find<ListView>(Ui.Tab<ServicesPage>(app)).Single();
            // Last() is the second service, Offices, in the fixture's data.
            list.SelectedItem = ((IEnumerable<clsService>)list.ItemsSource).Last();
            // The selection pushed the detail page; its BOOK US NOW button opens the booking form.
            Ui.Find<Button>(Ui.Top(app)).Single(b => b.Text == "BOOK US NOW").Command.Execute(null);
            booking = Assert.IsType<BookServicePage>(Ui.Top(app));
            Fill(booking);
        }

        internal static void Fill(BookServicePage booking)
        {
            // Relies on the order of the RoundedEntry controls on the page: first name, last name,
            // email, phone.
            var entries = Ui.Find<RoundedEntry>(booking).ToList();
            entries[0].Text = "Ann";
            entries[1].Text = "Lee";
            entries[2].Text = "ann@example.com";
            entries[3].Text = "555 0199";
        }

        public void Dispose()
        {
            // Drops this instance's subscription so a later test's alerts don't land in this list.
            MessagingCenter.Unsubscribe<Page, AlertArguments>(this, Page.AlertSignalName);
        }

        void Submit()
        {
            Ui.Find<Button>(booking).Single(b => b.Text == "Submit").Command.Execute(null);
        }

        [Fact]
        public void Submit_mails_the_booking_once_every_detail_is_given()
        {
            // Started inside this fact only; the other fact relies on no mail server listening.
            using var mail = new Stub("Mail", "", "Listening");

            Submit();
            // With the message empty, Submit only alerts and neither navigates nor mails.
            Assert.Equal(new[] { "Details cannot be empty" }, alerts);
            Assert.Same(booking, Ui.Top(app));

            Ui.Find<RoundedEditor>(booking).Single().Text = "A house by the lake";
            Submit();

            Ui.Until(() => mail.Output.Contains("Regards"));
            // A success alert follows the send, and the form is popped back to the service detail
            // page.
            Assert.Equal("Your Feedback has been submitted.", alerts.Last());
            Assert.IsType<ServiceDetailPage>(Ui.Top(app));
            var sent = mail.Output;
            // Exactly one Subject means the first, rejected Submit sent nothing.
            Assert.Single(sent.Split("Subject:").Skip(1));
            Assert.Contains("To: owner@studio.example\nSubject: New Booking Request from Ann\n", sent);
            // Full name, contact details, chosen service and message all travel in the mail.
            foreach (var detail in new[] { "Ann Lee", "ann@example.com", "555 0199", "Offices", "A house by the lake" })
                Assert.Contains(detail, sent);
        }

        [Fact]
        public void Submit_shows_an_error_when_no_mail_server_answers()
        {
            // Everything is filled, so the only failure left is the send itself.
            Ui.Find<RoundedEditor>(booking).Single().Text = "A house by the lake";

            Submit();

            Assert.StartsWith("A problem occured", alerts.Single());
        }
    }
}
