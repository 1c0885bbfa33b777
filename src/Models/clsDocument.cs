/*
 * A picture path with a remark, the shape of service pictures and gallery records.
 */
namespace Jaldara.Models
{
    public class clsDocument
    {
        public string ImagePath { get; set; }
        public string Remarks { get; set; }
    }
}
