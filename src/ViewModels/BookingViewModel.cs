/*
 * Collects a booking request from a form, sends it as an email over SMTP and then leaves the page.
 * The service list is copied from whatever a newly built ServiceViewModel holds in ServicesList at
 * construction. The second constructor also preselects a service and keeps the navigation stack to
 * pop. SubmitCommand checks the required fields, calls SendEmailAsync, which runs synchronously
 * and reports the outcome in an alert, and then pops the page. BackCommand pops without sending.
 */
using Jaldara.Constants;
using Jaldara.Models;
using Jaldara.Services;
using System;
using System.Collections.ObjectModel;
using System.Net;
using System.Net.Mail;
using Xamarin.Forms;

namespace Jaldara.ViewModels
{
    class BookingViewModel : BaseViewModel
    {
        public BookingViewModel()
        {
            ServiceViewModel serviceViewModel = new ServiceViewModel();
            Services = new ObservableCollection<clsService>(serviceViewModel.ServicesList);
        }

        public BookingViewModel(clsService SelectedService, INavigation navigation)
        {
            ServiceViewModel serviceViewModel = new ServiceViewModel();
            Services = new ObservableCollection<clsService>(serviceViewModel.ServicesList);
            this.SelectedService = SelectedService;
            this.navigation = navigation;
        }

        public INavigation navigation { get; set; }


        clsService selectedService;
        public clsService SelectedService
        {
            get => selectedService;
            set
            {
                // A null assignment keeps the previous selection but still raises PropertyChanged,
                // so a binding that clears the picker reads back the old service.
                if (value != null)
                {
                    selectedService =  value;
                }
                OnPropertyChanged("SelectedService");
            }
        }
        public ObservableCollection<clsService> Services { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
        public string ServiceName { get; set; }
        public string Message { get; set; }
        bool _IsLoading;
        public bool IsLoading
        {
            get => _IsLoading;
            set
            {
                _IsLoading = value;
                OnPropertyChanged("IsLoading");
            }
        }
       


        void SendEmailAsync()
        {
            try
            {
                IsLoading = true;
                MailMessage mail = new MailMessage();
                SmtpClient SmtpServer = new SmtpClient(Constant.mailHost);

                mail.From = new MailAddress("bookings@studio.example");
                mail.To.Add("owner@studio.example");
                mail.Subject = "New Booking Request from " + FirstName;
                // A missing service prints an empty name, since the null-conditional yields null
                // and concatenation treats it as empty.
                mail.Body = "Hello," +
                    "\n\n" +
                    "You have a new Booking request. Details are as follows:" +
                    "\n\n" +
                    "Username:\t" + FirstName + " " + LastName +
                    "\nEmail:\t" + Email +
                    "\nPhone:\t" + Phone +
                    "\nService Name:\t" + SelectedService?.ServiceName +
                    "\nMessage:\n" + Message +
                    "\n\n" +
                    "\nRegards," +
                    "\nJaldara App";

                // Port 587 with EnableSsl makes SmtpClient upgrade the connection with STARTTLS.
                // Default credentials are turned off so that the NetworkCredential below is the
                // one sent.
                SmtpServer.Port = 587;
                SmtpServer.Host = Constant.mailHost;
                SmtpServer.EnableSsl = true;
                SmtpServer.UseDefaultCredentials = false;
                SmtpServer.Credentials = new NetworkCredential("bookings@studio.example", "<SMTP_PASSWORD>");

                // Send blocks until the server accepts the message. Any failure, including
                // connection and authentication errors, goes to the catch below, which clears
                // IsLoading and shows the error alert.
                SmtpServer.Send(mail);

                Application.Current.MainPage.DisplayAlert("Success", "Your Feedback has been submitted.", "OK");
                IsLoading = false;
            }
            catch (Exception)
            {
                IsLoading = false;
                Application.Current.MainPage.DisplayAlert("Error", "A problem occured during your request. Send an email to info@studio.example", "OK");
            }
        }
        public Command SubmitCommand => new Command(() =>
        {
            // Email is not among the required fields, so a blank email address still sends.
            if (String.IsNullOrWhiteSpace(FirstName) ||
            String.IsNullOrWhiteSpace(LastName) ||
            String.IsNullOrWhiteSpace(Message) ||
            String.IsNullOrWhiteSpace(Phone))
            {
                Application.Current.MainPage.DisplayAlert("Error", "Details cannot be empty", "OK");
                return;
            }
            SendEmailAsync();
            // Pops as soon as the send returns, whether it succeeded or failed, because
            // SendEmailAsync handles its own errors. The navigation passed to the constructor is
            // preferred, and without it the main page's stack is used.
            if (navigation != null)
                navigation.PopAsync();
            else
                Application.Current.MainPage.Navigation.PopAsync();
        });
        public Command BackCommand => new Command(() =>
        {
            if(navigation != null)
                navigation.PopAsync();
            else
            Application.Current.MainPage.Navigation.PopAsync();
        });
    }
}
