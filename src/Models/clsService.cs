/*
 * A studio service with its cover image and the pictures its detail carousel shows.
 */
using System.Collections.Generic;

namespace Jaldara.Models
{
    public class clsService
    {
        public string ServiceName { get; set; }
        public string Description { get; set; }
        public string ImagePath { get; set; }
        public List<clsDocument> DocumentsList { get; set; }
    }
}
