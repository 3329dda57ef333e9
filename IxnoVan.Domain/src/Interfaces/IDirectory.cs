/*
 * Abstracts one directory: its full path, existence checks, enumeration, creation, deletion, and
 * whole-file reads and writes. Paths below it are passed as params arrays of relative segments, so
 * nested entries are reached without building path strings. Text reads and writes take an explicit
 * Encoding while the byte overloads do not, and most operations come as async and sync pairs.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading.Tasks;

namespace IxnoVan.Domain.Interfaces
{
    public interface IDirectory
    {
        string FullPath { get; }

        bool SubdirectoryExists(params string[] relativePathSegments);

        bool FileExists(params string[] relativePathSegments);

        IEnumerable<IDirectory> EnumerateSubdirectories(string searchPattern = "*", bool topLevelOnly = true);

        IEnumerable<string> EnumerateFiles(string searchPattern = "*");

        /// <summary>
        /// Returns an IDirectory, so a caller can keep walking deeper by calling methods on the
        /// result.
        /// </summary>
        IDirectory GetOrCreateSubdirectory(params string[] relativePathSegments);

        /// <summary>
        /// Hands back an open Stream, which the caller must dispose.
        /// </summary>
        Stream OpenOrCreateFile(params string[] relativePathSegments);

        void DeleteAllFilesAndSubdirectories();

        void DeleteSubdirectory(params string[] relativePathSegments);

        void DeleteAllSubdirectories();

        void DeleteFile(params string[] relativePathSegments);

        void DeleteAllFiles();

        Task<string> ReadAllAsync(Encoding encoding, params string[] relativePathSegments);

        string ReadAll(Encoding encoding, params string[] relativePathSegments);

        Task OverWriteAsync(Encoding encoding, string content, params string[] relativePathSegments);

        void OverWrite(Encoding encoding, string content, params string[] relativePathSegments);

        Task OverWriteAsync(byte[] bytes, params string[] relativePathSegments);

        void OverWrite(byte[] bytes, params string[] relativePathSegments);
    }
}
