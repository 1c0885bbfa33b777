namespace Jaldara.Constants
{
    public static class Constant
    {
        /// <summary>
        /// The studio API's base URL.
        /// </summary>
        public static string baseUrl = "http://localhost:5000/";
        /// <summary>
        /// The host of the mail server that the bookings are sent through.
        /// </summary>
        public static string mailHost = "smtp.gmail.com";
    }
}
