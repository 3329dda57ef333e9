// Stand-in for Plugin.AudioRecorder: this machine has no microphone or speaker. The recorder
// writes a WAV file (16-bit mono PCM) of silence as long as the recording ran; the player plays a
// WAV file silently for its length and then reports that it finished.
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Plugin.AudioRecorder
{
    public class AudioRecorderService
    {
        readonly Stopwatch _watch = new Stopwatch();
        TaskCompletionSource<string> _recording;
        CancellationTokenSource _timeout;

        public TimeSpan AudioSilenceTimeout { get; set; } = TimeSpan.FromSeconds(2);
        public bool StopRecordingOnSilence { get; set; } = true;
        public bool StopRecordingAfterTimeout { get; set; } = true;
        public TimeSpan TotalAudioTimeout { get; set; } = TimeSpan.FromSeconds(30);
        public int PreferredSampleRate { get; set; } = 44100;
        public string FilePath { get; set; }
        public float SilenceThreshold { get; set; } = .15f;
        public bool IsRecording => _watch.IsRunning;

        /// <summary>Raised when a recording has ended, with the path of its file.</summary>
        public event EventHandler<string> AudioInputReceived;

        /// <summary>Starts recording; the task returned completes with the file's path when the recording ends.</summary>
        public Task<Task<string>> StartRecording()
        {
            if (IsRecording)
                throw new InvalidOperationException("Recording is already in progress");
            _recording = new TaskCompletionSource<string>();
            _watch.Restart();
            if (StopRecordingAfterTimeout)
            {
                _timeout = new CancellationTokenSource();
                Task.Delay(TotalAudioTimeout, _timeout.Token)
                    .ContinueWith(_ => StopRecording(), TaskContinuationOptions.OnlyOnRanToCompletion);
            }
            return Task.FromResult(_recording.Task);
        }

        public Task StopRecording(bool continueProcessing = true)
        {
            lock (_watch)
            {
                if (!IsRecording)
                    return Task.CompletedTask;
                _watch.Stop();
                _timeout?.Cancel();
                WriteSilence(FilePath, PreferredSampleRate, _watch.Elapsed);
            }
            if (continueProcessing)
                AudioInputReceived?.Invoke(this, FilePath);
            _recording.TrySetResult(FilePath);
            return Task.CompletedTask;
        }

        static void WriteSilence(string path, int sampleRate, TimeSpan length)
        {
            var dataBytes = (int)(length.TotalSeconds * sampleRate) * 2;
            using var writer = new BinaryWriter(File.Create(path));
            writer.Write(Encoding.ASCII.GetBytes("RIFF"));
            writer.Write(36 + dataBytes);
            writer.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
            writer.Write(16);              // size of the format chunk
            writer.Write((short)1);        // PCM
            writer.Write((short)1);        // mono
            writer.Write(sampleRate);
            writer.Write(sampleRate * 2);  // bytes per second
            writer.Write((short)2);        // bytes per sample frame
            writer.Write((short)16);       // bits per sample
            writer.Write(Encoding.ASCII.GetBytes("data"));
            writer.Write(dataBytes);
            writer.Write(new byte[dataBytes]);
        }
    }

    public class AudioPlayer
    {
        CancellationTokenSource _playing;

        public event EventHandler FinishedPlaying;

        public void Play(string pathToAudioFile)
        {
            Pause();
            double seconds;
            using (var reader = new BinaryReader(File.OpenRead(pathToAudioFile)))
            {
                reader.BaseStream.Position = 28;
                var bytesPerSecond = reader.ReadInt32();
                seconds = (reader.BaseStream.Length - 44) / (double)bytesPerSecond;
            }
            _playing = new CancellationTokenSource();
            Task.Delay(TimeSpan.FromSeconds(seconds), _playing.Token)
                .ContinueWith(_ => FinishedPlaying?.Invoke(this, EventArgs.Empty), TaskContinuationOptions.OnlyOnRanToCompletion);
        }

        public void Pause() => _playing?.Cancel();
    }
}
