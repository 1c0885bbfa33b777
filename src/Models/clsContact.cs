/*
 * Studio contact details; the Contact tab shows the first record when the API sends several.
 */
namespace Jaldara.Models
{
    public class clsContact
    {
        public string ContactNo { get; set; }
        public string Email { get; set; }
        public string Address { get; set; }
        public string FacebookLink { get; set; }
        public string InstagramLink { get; set; }
    }
}
