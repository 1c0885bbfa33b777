// Stand-in for the native photo viewer: no screen here, so Show() prints what it would open.
using System;
using System.Collections.Generic;

namespace Stormlion.PhotoBrowser
{
    public class PhotoBrowser
    {
        public List<Photo> Photos { get; set; }
        public int StartIndex { get; set; }
        public bool EnableGrid { get; set; }

        public void Show()
        {
            Console.WriteLine($"PhotoBrowser: {Photos[StartIndex].URL} (photo {StartIndex + 1} of {Photos.Count})");
        }
    }
}
