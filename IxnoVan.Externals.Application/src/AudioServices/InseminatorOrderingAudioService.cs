/*
 * Wraps the Plugin.AudioRecorder recorder and player to record one audio file and play it back,
 * using AudioRecordingTimer to measure the recording's length. Initialize must run first, because
 * it creates the recorder, player and timer, and the other members depend on them.
 * StartRecordingAsync arms the timer callback to fire at the recorder's total timeout, two minutes
 * by default. StopRecordingAsync stops the recorder, then cancels that callback and stamps the end
 * time. Playback uses the path given to Initialize.
 */
using System;
using System.Threading.Tasks;
using Plugin.AudioRecorder;
using IxnoVan.Externals.Interfaces;

namespace IxnoVan.Externals.Application.AudioServices
{
    public class InseminatorOrderingAudioService : IInseminatorOrderingAudioService
    {
        public virtual bool IsRecorderInitialized => Recorder != null;

        public virtual string AudioFilePath { get; private set; }
        public virtual bool IsRecording => Recorder.IsRecording;
        public virtual double RecordDuration => TimeRecorder.GetRecordDuration();

        public virtual void Initialize(string audioFilePath, Func<Task> onFinishedPlaying)
        {
            AudioFilePath = audioFilePath;
            Recorder = CreateRecorder(audioFilePath);
            Recorder.AudioInputReceived += (sender, s) => { };
            Player = new AudioPlayer();
            Player.FinishedPlaying += (sender, args) =>
            {
                // Wait blocks the player's event handler until the async handler has finished.
                onFinishedPlaying.Invoke().Wait();
            };
            TimeRecorder = new AudioRecordingTimer();
        }

        public virtual async Task StartRecordingAsync(Action timerCallback)
        {
            if (Recorder == null)
            {
                throw new InvalidOperationException("Recorder is not initialized");
            }

            // The timer is set to the same timeout after which the recorder stops itself, so the
            // callback fires when recording ends on its own.
            var totalSeconds = Recorder.TotalAudioTimeout.TotalSeconds;

            TimeRecorder.StartTimer(TimeSpan.FromSeconds(totalSeconds), timerCallback);
            await Recorder.StartRecording();
        }

        public virtual async Task StopRecordingAsync()
        {
            if (Recorder == null)
            {
                throw new InvalidOperationException("Recorder is not initialized");
            }

            await Recorder.StopRecording();
            // Ending the timer after the recorder has stopped puts the end time after the actual
            // stop and suppresses the pending timeout callback.
            TimeRecorder.EndTimer();
        }

        public virtual void PlayAudio()
        {
            if (Player == null)
            {
                throw new InvalidOperationException("Player is not initialized");
            }

            Player.Play(AudioFilePath);
        }

        public virtual void PauseAudio()
        {
            if (Player == null)
            {
                throw new InvalidOperationException("Player is not initialized");
            }

            Player.Pause();
        }

        protected virtual AudioRecorderService Recorder { get; set; }
        protected virtual AudioPlayer Player { get; set; }
        protected virtual AudioRecordingTimer TimeRecorder { get; set; }

        /// <summary>
        /// Subclasses can override this to supply a differently configured recorder.
        /// </summary>
        protected virtual AudioRecorderService CreateRecorder(string audioFilePath)
        {
            // Silence never stops recording, and recording stops automatically after two minutes,
            // at a preferred 16000 Hz sample rate.
            return new AudioRecorderService
            {
                AudioSilenceTimeout = TimeSpan.FromSeconds(5),
                StopRecordingOnSilence = false,
                StopRecordingAfterTimeout = true,
                TotalAudioTimeout = TimeSpan.FromMinutes(2),
                PreferredSampleRate = 16000,
                FilePath = audioFilePath,
                SilenceThreshold = .0f,
            };
        }
    }
}
