namespace Jaldara.Constants
{
    public static class Constant
    {
        /// <summary>
        /// The studio API's base URL.
        /// </summary>
        public static string baseUrl = "http://localhost:5000/";
    }
}
