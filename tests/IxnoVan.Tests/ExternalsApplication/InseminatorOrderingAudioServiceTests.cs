/*
 * Runs InseminatorOrderingAudioService end to end on the device host: a WAV file is created
 * through AudioStorageService, about 0.3 s is recorded into it, played back and read as Base64,
 * whose decoded bytes are checked.
 */
using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using IxnoVan.Externals.Application.AudioServices;
using IxnoVan.Externals.Application.Storages;
using Xunit;
using DeviceHost = Device.DeviceHost;

namespace IxnoVan.Tests.ExternalsApplication
{
    [Collection("Xamarin.Forms")]
    public class InseminatorOrderingAudioServiceTests
    {
        /// <summary>The voice order: record into the audio file, play it back, send it as Base64.</summary>
        [Fact]
        public void RecordsPlaysAndEncodesTheVoiceOrder()
        {
            Environment.SetEnvironmentVariable("APP_DATA_DIR", Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()));
            DeviceHost.Init();
            var storage = new AudioStorageService();
            var audio = new InseminatorOrderingAudioService();
            var played = new TaskCompletionSource<bool>();

            var base64 = DeviceHost.Wait(OrderAsync());

            async Task<string> OrderAsync()
            {
                var path = await storage.CreateAudioFileAsync("Recorded", "AudRecorded.wav");
                // The callback completes played, which the sequence awaits after PlayAudio, so it
                // cannot go on until the service calls it.
                audio.Initialize(path, async () => played.SetResult(true));
                await audio.StartRecordingAsync(() => { });
                // About 0.3 s of recording, inside the 0.25 to 5 s the duration check allows.
                await Task.Delay(300);
                await audio.StopRecordingAsync();
                audio.PlayAudio();
                await played.Task;
                return await storage.ConvertAudioFileToBase64Async(audio.AudioFilePath);
            }

            var wav = Convert.FromBase64String(base64);
            Assert.Equal("RIFF", Encoding.ASCII.GetString(wav, 0, 4));
            // After the 44-byte header, 0.3 s gives about 0.3 × 32000 = 9600 data bytes, so the
            // length check below works out to 9600 / 32000 = 0.3 s, within 0.1 s of
            // RecordDuration.
            Assert.InRange(audio.RecordDuration, 0.25, 5);
            // 16-bit mono at the service's 16 kHz: as long as the recording was.
            Assert.InRange((wav.Length - 44) / 32000.0, audio.RecordDuration - 0.1, audio.RecordDuration + 0.1);
        }
    }
}
