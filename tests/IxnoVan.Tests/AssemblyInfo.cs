using System;
using System.IO;
using System.Runtime.CompilerServices;
using Xunit;

// The apps' static state (Xamarin.Forms' platform, the secure storage stand-in holding the sign-in
// tokens) is shared by the whole process, so test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IxnoVan.Tests
{
    internal static class PrivateFolder
    {
        /// <summary>
        /// The process's own private folder (APP_DATA_DIR) for the tests that set none: the secure storage
        /// and preferences of one test run are not those of another run beside it.
        /// </summary>
        [ModuleInitializer]
        internal static void Create()
            => Environment.SetEnvironmentVariable("APP_DATA_DIR", Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName);
    }
}
