/*
 * One portfolio gallery row of up to eight image URLs in order; slots past the last picture stay
 * null.
 */
namespace Jaldara.Models
{
    public class PortfolioModel
    {
        public string image1 { get; set; }
        public string image2 { get; set; }
        public string image3 { get; set; }
        public string image4 { get; set; }
        public string image5 { get; set; }
        public string image6 { get; set; }
        public string image7 { get; set; }
        public string image8 { get; set; }
    }
}
