/*
 * Holds the about text; the API's getaboutdetail records carry this field.
 */
namespace Jaldara.Models
{
    public class clsAbout
    {
        public string Description { get; set; }
    }
}
