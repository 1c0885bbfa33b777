// Stand-in for the phone's system resources (styles), which Application asks for.
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Host
{
    class SystemResources : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
    }
}
