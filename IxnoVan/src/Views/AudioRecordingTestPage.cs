/*
 * Builds a test page whose three buttons drive the inseminator ordering audio service. Record
 * starts the recorder, first initializing it with a WAV file in the cache directory. Stop ends the
 * recording and then shows its duration, and play hands playback to the service.
 */
using System.IO;
using System.Threading.Tasks;
using IxnoVan.Externals.Interfaces;
using IxnoVan.Localizations;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace IxnoVan.Views
{
    /// <summary>
    /// Tries out the voice recording of the inseminator ordering: record, stop, and play back
    /// the recording, with the recorded length shown below.
    /// </summary>
    public class AudioRecordingTestPage : ContentPage
    {
        private readonly IInseminatorOrderingAudioService _audioService;
        private readonly Label _durationLabel = new Label();

        public AudioRecordingTestPage(IInseminatorOrderingAudioService audioService)
        {
            _audioService = audioService;
            Title = Localized.lblRecordingMessage;
            var record = new Button { Text = "\u25CF" };
            record.Clicked += async (sender, e) => await RecordAsync();
            var stop = new Button { Text = "\u25A0" };
            stop.Clicked += async (sender, e) => await StopAsync();
            var play = new Button { Text = "\u25B6" };
            play.Clicked += (sender, e) => _audioService.PlayAudio();
            Content = new StackLayout { Padding = 10, Children = { record, stop, play, _durationLabel } };
        }

        private Task RecordAsync()
        {
            // Initialization happens only on the first record that finds the recorder
            // uninitialized; its callback does nothing.
            if (!_audioService.IsRecorderInitialized)
                _audioService.Initialize(Path.Combine(FileSystem.CacheDirectory, "AudioRecordingTest.wav"), () => Task.CompletedTask);
            // The callback passed to the start call does nothing.
            return _audioService.StartRecordingAsync(() => { });
        }

        private async Task StopAsync()
        {
            await _audioService.StopRecordingAsync();
            // Shows the localized caption followed by the service's RecordDuration as text, read
            // after the stop has completed.
            _durationLabel.Text = Localized.lblRecordLengthInSec + " " + _audioService.RecordDuration;
        }
    }
}
