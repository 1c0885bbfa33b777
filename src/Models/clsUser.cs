/*
 * A team member listed on the About tab, with a picture path.
 */
namespace Jaldara.Models
{
    public class clsUser
    {
        public string Name { get; set; }
        public string Designation { get; set; }
        public string ImagePath { get; set; }
    }
}
