using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using IxnoVan.Domain.Interfaces;

namespace IxnoVan.FileSystem
{
    /// <summary>
    ///     Directory helper.
    /// </summary>
    public class Directory : IDirectory
    {
        private DirectoryInfo _directoryInfo;

        /// <summary>
        ///     Provides access (if needed) to the underlying <see cref="DirectoryInfo" /> object for this
        ///     <see cref="Directory" />.
        /// </summary>
        /// <value>The underlying <see cref="DirectoryInfo" /> object for this <see cref="Directory" />.</value>
        public DirectoryInfo DirectoryInfo => _directoryInfo;

        /// <summary>
        ///     Gets the full path of the directory (this purposely shadows <see cref="DirectoryInfo.FullName" />)
        /// </summary>
        /// <value>The full path of the directory.</value>
        public string FullPath => _directoryInfo.FullName;

        /// <summary>
        ///     Initializes a new instance of the <see cref="Directory" /> class.
        /// </summary>
        /// <param name="directoryInfo">Directory information.</param>
        /// <param name="createIfNotExists">If <c>true</c> create directory if it does not already exists.</param>
        /// <exception cref="ArgumentNullException">directoryInfo</exception>
        public Directory(DirectoryInfo directoryInfo, bool createIfNotExists = true)
        {
            // A null argument fails here, before anything touches the file system.
            _directoryInfo = directoryInfo ?? throw new ArgumentNullException(nameof(directoryInfo));

            // With the default of true, the folder exists once construction ends. Every enumerated
            // or fetched subdirectory wrapper goes through this, but those folders already exist.
            if (createIfNotExists && !_directoryInfo.Exists)
                _directoryInfo.Create();
        }

        /// <summary>
        ///     Asserts that the given relative path segments are valid.
        /// </summary>
        /// <param name="argumentName">Name of the argument.</param>
        /// <param name="relativePathSegments">Relative path segments.</param>
        protected void AssertValidPathSegments(string argumentName = null, params string[] relativePathSegments)
        {
            // A blank name falls back to a generic one, so the exception still names an argument.
            if (string.IsNullOrWhiteSpace(argumentName))
                argumentName = "relativePathSegments";

            if (relativePathSegments == null)
                throw new ArgumentNullException(argumentName);

            // An empty segment array is rejected, so no call can resolve to the root folder
            // itself.
            if (relativePathSegments.Length < 1)
                throw new ArgumentException("Path segments should not be empty.", argumentName);
        }

        /// <summary>
        /// Path.Combine drops everything before a rooted segment. Passing a full path in segments
        /// therefore returns that full path unchanged. The read and write methods rely on this when
        /// they pass already-combined paths back through here.
        /// </summary>
        private string PathCombine(string segment, string[] segments)
        {
            return Path.Combine(segment, Path.Combine(segments));
        }

        private string PathCombineRelative(string[] segments)
        {
            // Segments are joined under this folder. For example, FullPath "/a" with "Data",
            // "x.txt" gives "/a/Data/x.txt".
            return PathCombine(FullPath, segments);
        }

        /// <summary>
        ///     Determines if a sub-directory exists.
        /// </summary>
        /// <returns><c>true</c> if the subdirectory exists, <c>false</c> otherwise.</returns>
        /// <param name="relativePathSegments">The relative path segments to the sub-directory (e.g., "Data", "01_Layouts").</param>
        public bool SubdirectoryExists(params string[] relativePathSegments)
        {
            AssertValidPathSegments(nameof(relativePathSegments), relativePathSegments);

            // A path that exists but is a file gives false here.
            return System.IO.Directory.Exists(PathCombineRelative(relativePathSegments));
        }

        /// <summary>
        ///     Determines if a file exists.
        /// </summary>
        /// <returns><c>true</c> if the file exists, <c>false</c> otherwise.</returns>
        /// <param name="relativePathSegments">The relative path segments to the file (e.g., "Data", "01_Layouts", "mission.gegevens.jpg").</param>
        public bool FileExists(params string[] relativePathSegments)
        {
            AssertValidPathSegments(nameof(relativePathSegments), relativePathSegments);

            // A path that exists but is a folder gives false here.
            return File.Exists(PathCombineRelative(relativePathSegments));
        }

        /// <summary>
        ///     Enumerates subdirectories in the current <see cref="Directory" /> instance.
        /// </summary>
        /// <returns>A collection of subdirectories in the current <see cref="Directory" /> instance.</returns>
        /// <param name="searchPattern">If non-<c>null</c>, the search pattern.</param>
        /// <param name="topLevelOnly">
        ///     If <c>true</c> only return the top-level sub-directories; otherwise, recursively descend all sub-directories.
        /// </param>
        public IEnumerable<IDirectory> EnumerateSubdirectories(string searchPattern = "*", bool topLevelOnly = true)
        {
            // The search is lazy. Folders created or deleted while the caller iterates may or may
            // not appear.
            foreach (var subdirectoryInfo in _directoryInfo.EnumerateDirectories(searchPattern,
                topLevelOnly ? SearchOption.TopDirectoryOnly : SearchOption.AllDirectories))
                yield return new Directory(subdirectoryInfo);
        }

        /// <summary>
        ///     Enumerates all files in the current <see cref="Directory" /> instance.
        /// </summary>
        /// <returns>A collection of files in the current <see cref="Directory" /> instance.</returns>
        /// <param name="searchPattern">If non-<c>null</c>, the search pattern.</param>
        public IEnumerable<string> EnumerateFiles(string searchPattern = "*")
        {
            // Only bare file names are returned, not full paths. Callers pass them back as
            // relative segments.
            foreach (var fileInfo in _directoryInfo.EnumerateFiles(searchPattern))
                yield return fileInfo.Name;
        }

        /// <summary>
        ///     Gets a sub-directory in the current <see cref="Directory" /> instance.
        /// </summary>
        /// <returns>A sub-directory in the current <see cref="Directory" /> instance.</returns>
        /// <param name="relativePathSegments">If non-<c>null</c>, a set of path segments representing the sub-directory to access.</param>
        public IDirectory GetOrCreateSubdirectory(params string[] relativePathSegments)
        {
            AssertValidPathSegments(nameof(relativePathSegments), relativePathSegments);

            // CreateSubdirectory creates every missing level and is a no-op for levels that
            // already exist. Repeated calls with the same segments are harmless.
            return new Directory(_directoryInfo.CreateSubdirectory(Path.Combine(relativePathSegments)));
        }

        /// <summary>
        ///     Opens the given relative file in the current <see cref="Directory" /> instance or opens it or creates it, if
        ///     necessary.
        /// </summary>
        /// <returns>opens the subdirectory file in the current <see cref="Directory" /> instance.</returns>
        /// <param name="relativePathSegments">If non-<c>null</c>, a set of path segments representing the file to access or create.</param>
        public Stream OpenOrCreateFile(params string[] relativePathSegments)
        {
            // OpenOrCreate keeps existing content and positions at its start. Writes through this
            // stream overwrite bytes in place and leave any longer tail intact.
            return OpenOrCreateFile(FileMode.OpenOrCreate, relativePathSegments);
        }

        private Stream OpenOrCreateFile(FileMode fileMode, params string[] relativePathSegments)
        {
            AssertValidPathSegments(nameof(relativePathSegments), relativePathSegments);

            // FileShare.None locks the file for the stream's lifetime. A second open of the same
            // file, even from this class, fails until the first stream is disposed.
            return File.Open(PathCombineRelative(relativePathSegments), fileMode, FileAccess.ReadWrite,
                FileShare.None);
        }

        /// <summary>
        ///     Deletes all files and sub-directories in the current <see cref="Directory" />.
        /// </summary>
        public void DeleteAllFilesAndSubdirectories()
        {
            // Subfolders are removed first, then the files left directly in this folder. This
            // folder itself is kept.
            DeleteAllSubdirectories();
            DeleteAllFiles();
        }

        /// <summary>
        ///     Deletes the given sub-directory in the current <see cref="Directory" />.
        /// </summary>
        /// <param name="relativePathSegments">If non-<c>null</c>, the sub-directory to delete.</param>
        public void DeleteSubdirectory(params string[] relativePathSegments)
        {
            AssertValidPathSegments(nameof(relativePathSegments), relativePathSegments);

            // This is a non-recursive delete, so it throws if the subdirectory is not empty.
            System.IO.Directory.Delete(PathCombineRelative(relativePathSegments));
        }

        /// <summary>
        ///     Deletes all sub-directories in the current <see cref="Directory" />.
        /// </summary>
        public void DeleteAllSubdirectories()
        {
            // Each subfolder is deleted recursively with all its contents.
            foreach (var subdirectoryInfo in _directoryInfo.EnumerateDirectories())
                subdirectoryInfo.Delete(true);
        }

        /// <summary>
        ///     Deletes the given file in the current <see cref="Directory" />.
        /// </summary>
        /// <param name="relativePathSegments">If non-<c>null</c>, the file to delete.</param>
        public void DeleteFile(params string[] relativePathSegments)
        {
            AssertValidPathSegments(nameof(relativePathSegments), relativePathSegments);

            File.Delete(PathCombineRelative(relativePathSegments));
        }

        /// <summary>
        ///     Deletes all files (but not sub-directories) in the current <see cref="Directory" />.
        /// </summary>
        public void DeleteAllFiles()
        {
            // Only files directly in this folder are deleted. Subfolders are left alone.
            foreach (var fileInfo in _directoryInfo.EnumerateFiles())
                fileInfo.Delete();
        }

        /// <summary>
        ///     Reads all text in the given file in the current <see cref="Directory" />.
        /// </summary>
        /// <returns>All text in the given file in the current <see cref="Directory" />.</returns>
        /// <param name="encoding">Required encoding to read data with.</param>
        /// <param name="relativePathSegments">The file to read.</param>
        public async Task<string> ReadAllAsync(Encoding encoding, params string[] relativePathSegments)
        {
            AssertValidPathSegments(nameof(relativePathSegments), relativePathSegments);

            // The already-full path comes back unchanged through PathCombine because it is rooted.
            // Opening with OpenOrCreate means a missing file is created empty and "" is returned
            // rather than an exception.
            using (var textReader = new StreamReader(OpenOrCreateFile(PathCombineRelative(relativePathSegments)),
                encoding))
            {
                return await textReader.ReadToEndAsync();
            }
        }

        /// <summary>
        ///     Reads all text in the given file in the current <see cref="Directory" />.
        /// </summary>
        /// <returns>All text in the given file in the current <see cref="Directory" />.</returns>
        /// <param name="encoding">Required encoding to read data with.</param>
        /// <param name="relativePathSegments">The file to read.</param>
        public string ReadAll(Encoding encoding, params string[] relativePathSegments)
        {
            AssertValidPathSegments(nameof(relativePathSegments), relativePathSegments);

            // The same open path as the async read applies: a missing file ends up created and
            // empty, and the result is "".
            using (var textReader = new StreamReader(OpenOrCreateFile(PathCombineRelative(relativePathSegments)),
                encoding))
            {
                return textReader.ReadToEnd();
            }
        }

        /// <summary>
        ///     Writes the given text to the given file in the current <see cref="Directory" />, overwriting any existing text in
        ///     the file.
        /// </summary>
        /// <param name="encoding">Required encoding to write data with.</param>
        /// <param name="content">The content to write.</param>
        /// <param name="relativePathSegments">The file to write to.</param>
        public async Task OverWriteAsync(Encoding encoding, string content, params string[] relativePathSegments)
        {
            // Null content writes an empty file rather than throwing.
            if (content == null)
                content = string.Empty;

            AssertValidPathSegments(nameof(relativePathSegments), relativePathSegments);

            var fullPath = PathCombineRelative(relativePathSegments);
            // ReSharper disable once InlineTemporaryVariable
            var fileMode = File.Exists(fullPath) ? FileMode.Truncate : FileMode.Create;

            // A null encoding falls back to UTF-8 without a byte-order mark.
            using (var textWriter = new StreamWriter(OpenOrCreateFile(fileMode, fullPath),
                encoding ?? new UTF8Encoding(false)))
            {
                await textWriter.WriteAsync(content);
                // The flush runs before dispose, so write errors surface inside this awaited call.
                await textWriter.FlushAsync();
            }
        }

        /// <summary>
        ///     Writes the given text to the given file in the current <see cref="Directory" />, overwriting any existing text in
        ///     the file.
        /// </summary>
        /// <param name="encoding">Required encoding to write data with.</param>
        /// <param name="content">The content to write.</param>
        /// <param name="relativePathSegments">The file to write to.</param>
        public void OverWrite(Encoding encoding, string content, params string[] relativePathSegments)
        {
            // Null content writes an empty file rather than throwing.
            if (content == null)
                content = string.Empty;

            AssertValidPathSegments(nameof(relativePathSegments), relativePathSegments);

            var fullPath = PathCombineRelative(relativePathSegments);
            // ReSharper disable once InlineTemporaryVariable
            var fileMode = File.Exists(fullPath) ? FileMode.Truncate : FileMode.Create;

            // A null encoding falls back to UTF-8 without a byte-order mark.
            using (var textWriter = new StreamWriter(OpenOrCreateFile(fileMode, fullPath),
                encoding ?? new UTF8Encoding(false)))
            {
                textWriter.Write(content);
                textWriter.Flush();
            }
        }

        /// <summary>
        ///     Writes the given bytes to the given file in the current <see cref="Directory" />, overwriting any existing bytes
        ///     in
        ///     the file.
        /// </summary>
        /// <param name="bytes">The content to write.</param>
        /// <param name="relativePathSegments">The file to write to.</param>
        /// <exception cref="ArgumentNullException"></exception>
        public async Task OverWriteAsync(byte[] bytes, params string[] relativePathSegments)
        {
            // Unlike the text overloads, null bytes are an error. An empty array still empties the
            // file.
            if (bytes == null)
                throw new ArgumentNullException(nameof(bytes));

            AssertValidPathSegments(nameof(relativePathSegments), relativePathSegments);

            var fullPath = PathCombineRelative(relativePathSegments);
            // ReSharper disable once InlineTemporaryVariable
            var fileMode = File.Exists(fullPath) ? FileMode.Truncate : FileMode.Create;

            using (var writableStream = OpenOrCreateFile(fileMode, fullPath))
            {
                await writableStream.WriteAsync(bytes, 0, bytes.Length);
                await writableStream.FlushAsync();
            }
        }

        /// <summary>
        ///     Writes the given bytes to the given file in the current <see cref="Directory" />, overwriting any existing bytes
        ///     in the file.
        /// </summary>
        /// <param name="bytes">The content to write.</param>
        /// <param name="relativePathSegments">The file to write to.</param>
        /// <exception cref="ArgumentNullException"></exception>
        public void OverWrite(byte[] bytes, params string[] relativePathSegments)
        {
            // Unlike the text overloads, null bytes are an error. An empty array still empties the
            // file.
            if (bytes == null)
                throw new ArgumentNullException(nameof(bytes));

            AssertValidPathSegments(nameof(relativePathSegments), relativePathSegments);

            var fullPath = PathCombineRelative(relativePathSegments);
            // ReSharper disable once InlineTemporaryVariable
            var fileMode = File.Exists(fullPath) ? FileMode.Truncate : FileMode.Create;

            using (var writableStream = OpenOrCreateFile(fileMode, fullPath))
            {
                writableStream.Write(bytes, 0, bytes.Length);
                writableStream.Flush();
            }
        }
    }
}
