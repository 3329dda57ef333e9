/*
 * Uses PCLStorage to build a path for an audio file in the app's local storage and to read such a
 * file back as a Base64 string. CreateAudioFileAsync only creates the folder and returns a
 * combined path; it does not create the file, which is left to whatever writes to that path.
 * ConvertAudioFileToBase64Async loads the entire file into memory before encoding it.
 */
using PCLStorage;
using System;
using System.IO;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using IxnoVan.Externals.Interfaces;

namespace IxnoVan.Externals.Application.Storages
{
    [ExcludeFromCodeCoverage]
    public class AudioStorageService : IAudioStorageService
    {
        public virtual async Task<string> CreateAudioFileAsync(string folderName, string audioFileName)
        {
            var localStorage = FileSystem.Current.LocalStorage;
            // ReplaceExisting discards any existing folder of that name along with its contents,
            // so every call starts with an empty folder.
            var storage   = await localStorage
                                  .CreateFolderAsync(folderName, CreationCollisionOption.ReplaceExisting);
            return PortablePath.Combine(storage.Path, audioFileName);
        }

        public virtual async Task<string> ConvertAudioFileToBase64Async(string audioFilePath)
        {
            var storage    = FileSystem.Current.LocalStorage;
            var uriFile    = await storage.GetFileAsync(audioFilePath);
            string base64Data;
            using (var dataStream = await uriFile.OpenAsync(PCLStorage.FileAccess.Read))
            {
                byte[] bytes;
                using (var memoryStream = new MemoryStream())
                {
                    // The whole file is buffered in memory, and the Base64 text is about four
                    // thirds of its size: 3000 bytes become 4000 characters.
                    await dataStream.CopyToAsync(memoryStream);
                    bytes = memoryStream.ToArray();
                    memoryStream.Flush();
                }
                base64Data = Convert.ToBase64String(bytes);

                await dataStream.FlushAsync();
            }

            return base64Data;
        }
    }
}
