// Stand-in for the app's own storage on the phone: a folder in the temp directory. Only the
// folder calls are used here (UriImageSource makes its cache folder); no image is ever cached.
using System;
using System.IO;
using System.Threading.Tasks;
using Xamarin.Forms.Internals;

namespace Host
{
    class Storage : IIsolatedStorageFile
    {
        readonly string root = Path.Combine(Path.GetTempPath(), "Jaldara");

        public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(Path.Combine(root, path)));

        public Task CreateDirectoryAsync(string path)
        {
            Directory.CreateDirectory(Path.Combine(root, path));
            return Task.CompletedTask;
        }

        public Task<bool> GetFileExistsAsync(string path) => throw new NotSupportedException();
        public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => throw new NotSupportedException();
        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => throw new NotSupportedException();
        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share) => throw new NotSupportedException();
    }
}
