using System.Threading.Tasks;

namespace IxnoVan.Externals.Interfaces
{
    /// <summary>
    /// The audio file in local storage: its path, and its content as Base64 text.
    /// </summary>
    public interface IAudioStorageService
    {
        Task<string> CreateAudioFileAsync(string folderName, string audioFileName);
        Task<string> ConvertAudioFileToBase64Async(string audioFilePath);
    }
}
