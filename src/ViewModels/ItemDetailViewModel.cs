/*
 * Wraps one Item for a detail page and uses its Text as the page title.
 */
using Jaldara.Models;

namespace Jaldara.ViewModels
{
    public class ItemDetailViewModel : BaseViewModel
    {
        public Item Item { get; set; }
        public ItemDetailViewModel(Item item = null)
        {
            Title = item?.Text;
            Item = item;
        }
    }
}
