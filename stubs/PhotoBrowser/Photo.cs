// Stand-in for the native photo viewer's photo: what the app sets, nothing more.
namespace Stormlion.PhotoBrowser
{
    public class Photo
    {
        public string URL { get; set; }
        public string Title { get; set; }
    }
}
