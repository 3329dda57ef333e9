using System;
using System.Threading.Tasks;

namespace IxnoVan.Externals.Interfaces
{
    /// <summary>
    /// Records the inseminator order as audio into one file and plays it back.
    /// </summary>
    public interface IInseminatorOrderingAudioService
    {
        bool IsRecorderInitialized { get; }
        string AudioFilePath { get; }
        double RecordDuration { get; }
        void Initialize(string audioFilePath, Func<Task> onFinishedPlaying);
        Task StartRecordingAsync(Action timerCallback);
        Task StopRecordingAsync();
        void PlayAudio();
        void PauseAudio();
    }
}
