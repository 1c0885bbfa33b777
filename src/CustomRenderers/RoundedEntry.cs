using Xamarin.Forms;

namespace Jaldara.CustomRenderers
{
    /// <summary>
    /// The rounded look comes from the platform renderers; shared code only names the control.
    /// </summary>
    public class RoundedEntry : Entry
    {
    }
}
