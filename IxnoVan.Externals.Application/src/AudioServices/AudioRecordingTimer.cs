/*
 * Runs a callback once after a delay on the Xamarin.Forms device timer, and measures the
 * wall-clock seconds between a start and an end call. StartTimer keeps hold of the current
 * cancellation source. EndTimer swaps in a fresh source and cancels the old one, so a pending
 * callback is skipped. StartTimer must precede EndTimer for a positive duration.
 */
using System;
using System.Threading;
using Xamarin.Forms;

namespace IxnoVan.Externals.Application.AudioServices
{
    public class AudioRecordingTimer
    {
        private CancellationTokenSource _cancellation;

        public AudioRecordingTimer()
        {
            _cancellation = new CancellationTokenSource();
        }

        private DateTime Start { get; set; }
        private DateTime End { get; set; }

        public void StartTimer(TimeSpan timespan, Action callback)
        {
            Start = DateTime.Now;
            // Capturing the current source means EndTimer's swap cancels only this timer, not
            // timers started after it.
            var cts = _cancellation;
            Device.StartTimer(timespan, () =>
            {
                if (cts.IsCancellationRequested)
                    return false;

                callback();
                // Returning false stops Device.StartTimer from repeating, so the callback runs at
                // most once.
                return false;
            });
        }

        public void EndTimer()
        {
            End = DateTime.Now;
            var cts = Interlocked.Exchange(ref _cancellation, new CancellationTokenSource());

            cts.Cancel();
        }

        public double GetRecordDuration()
        {
            // When Start is later than End (for example, started again but not yet ended) the
            // result is 0; Start 10:00:05 and End 10:00:00 gives .0.
            return (DateTime.Compare(Start, End) > 0) ?
                   .0 : (End - Start).TotalSeconds;
        }
    }
}
