/*
 * Gives the app four fixed storage roots under the Personal folder: Documents, Library/Application
 * Support, Library/Cache and tmp. The constructor builds each Directory wrapper once and makes
 * sure the folders exist on disk. The four properties then return those same instances for the
 * object's lifetime, so callers share one wrapper per root.
 */
using System.IO;
using IxnoVan.Domain.Interfaces;

namespace IxnoVan.FileSystem.Android
{
    public class FileSystem : IFileSystem
    {
        private readonly Directory _userDirectory;
        private readonly Directory _dataDirectory;
        private readonly Directory _cacheDirectory;
        private readonly Directory _tempDirectory;

        public FileSystem()
        {
            // All four roots are combined onto this one base, e.g. base/Library/Cache for the
            // cache root.
            var appDataDir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);

            _userDirectory = new Directory(new DirectoryInfo(Path.Combine(appDataDir, "Documents")));
            if (!_userDirectory.DirectoryInfo.Exists)
                _userDirectory.DirectoryInfo.Create();

            _dataDirectory = new Directory(new DirectoryInfo(Path.Combine(appDataDir, "Library", "Application Support")));
            if (!_dataDirectory.DirectoryInfo.Exists)
                _dataDirectory.DirectoryInfo.Create();

            _cacheDirectory = new Directory(new DirectoryInfo(Path.Combine(appDataDir, "Library", "Cache")));
            if (!_cacheDirectory.DirectoryInfo.Exists)
                _cacheDirectory.DirectoryInfo.Create();

            _tempDirectory = new Directory(new DirectoryInfo(Path.Combine(appDataDir, "tmp")));
            if (!_cacheDirectory.DirectoryInfo.Exists)
                _cacheDirectory.DirectoryInfo.Create();
        }

        public IDirectory UserDirectory => _userDirectory;

        public IDirectory DataDirectory => _dataDirectory;

        public IDirectory CacheDirectory => _cacheDirectory;

        public IDirectory TempDirectory => _tempDirectory;
    }
}
