// Stand-in for PCLStorage: local storage is the app's folder on this machine (APP_DATA_DIR, else a
// folder named after the program under the local application data folder), read and written with
// System.IO.
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;

namespace PCLStorage
{
    public enum CreationCollisionOption
    {
        GenerateUniqueName,
        ReplaceExisting,
        FailIfExists,
        OpenIfExists
    }

    public enum FileAccess
    {
        Read,
        ReadAndWrite
    }

    public interface IFile
    {
        string Path { get; }
        Task<Stream> OpenAsync(FileAccess fileAccess, CancellationToken cancellationToken = default);
    }

    public interface IFolder
    {
        string Path { get; }
        Task<IFolder> CreateFolderAsync(string desiredName, CreationCollisionOption option, CancellationToken cancellationToken = default);
        Task<IFile> GetFileAsync(string name, CancellationToken cancellationToken = default);
    }

    public interface IFileSystem
    {
        IFolder LocalStorage { get; }
    }

    public static class PortablePath
    {
        public static string Combine(params string[] paths) => System.IO.Path.Combine(paths);
    }

    public static class FileSystem
    {
        public static IFileSystem Current { get; } = new LocalFileSystem();

        class LocalFileSystem : IFileSystem
        {
            public IFolder LocalStorage
            {
                get
                {
                    var folder = Environment.GetEnvironmentVariable("APP_DATA_DIR");
                    if (string.IsNullOrEmpty(folder))
                        folder = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                                                        Assembly.GetEntryAssembly()?.GetName().Name ?? "App");
                    Directory.CreateDirectory(folder);
                    return new LocalFolder(folder);
                }
            }
        }

        class LocalFolder : IFolder
        {
            public LocalFolder(string path) => Path = path;

            public string Path { get; }

            public Task<IFolder> CreateFolderAsync(string desiredName, CreationCollisionOption option, CancellationToken cancellationToken = default)
            {
                var path = System.IO.Path.Combine(Path, desiredName);
                // Only ReplaceExisting is asked for; any other option opens the folder there is.
                if (option == CreationCollisionOption.ReplaceExisting && Directory.Exists(path))
                    Directory.Delete(path, true);
                // With FailIfExists or GenerateUniqueName, an existing folder is simply opened
                // here. PCLStorage differs: it throws for FailIfExists, and for GenerateUniqueName
                // it creates the folder under a new unique name.
                Directory.CreateDirectory(path);
                return Task.FromResult<IFolder>(new LocalFolder(path));
            }

            public Task<IFile> GetFileAsync(string name, CancellationToken cancellationToken = default)
            {
                var path = System.IO.Path.Combine(Path, name);
                if (!File.Exists(path))
                    throw new FileNotFoundException("File does not exist: " + path, path);
                return Task.FromResult<IFile>(new LocalFile(path));
            }
        }

        class LocalFile : IFile
        {
            public LocalFile(string path) => Path = path;

            public string Path { get; }

            public Task<Stream> OpenAsync(FileAccess fileAccess, CancellationToken cancellationToken = default)
                => Task.FromResult<Stream>(fileAccess == FileAccess.Read
                    ? File.OpenRead(Path)
                    : File.Open(Path, FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite));
        }
    }
}
