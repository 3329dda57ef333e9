/*
 * Timing record for a measured process: the three interval properties derive from TimeEnd minus
 * TimeStart, and FullLogText writes every field and interval as labelled lines for a log. For
 * example, a start at 10:00:00 and an end at 10:01:30 give 1.5 minutes, 90 seconds and 90000
 * milliseconds; an end before the start gives negative intervals.
 */
using System;
using System.Text;

namespace IxnoVan.Domain.DataObjects
{
    public class DiagnosticData
    {
        public string Domain { get; set; }
        public string Description { get; set; }
        public DateTime TimeStart { get; set; }
        public DateTime TimeEnd { get; set; }

        public double IntervalSecond => (this.TimeEnd - this.TimeStart).TotalSeconds;
        public double IntervalMillisecond => (this.TimeEnd - this.TimeStart).TotalMilliseconds;
        public double IntervalMinute => (this.TimeEnd - this.TimeStart).TotalMinutes;
        public string FullLogText
        {
            get
            {
                var diagMessage = new StringBuilder();
                diagMessage.AppendLine("Domain: " + this.Domain);
                diagMessage.AppendLine("Process: " + this.Description);
                diagMessage.AppendLine("Date/time start: " + this.TimeStart.ToString("MM/dd/yyyy hh:mm:ss.fff"));
                diagMessage.AppendLine("Date/time end: " + this.TimeEnd.ToString("MM/dd/yyyy hh:mm:ss.fff"));
                // The interval values use ToString without a format, so their decimal separator
                // follows the current culture.
                diagMessage.AppendLine("Interval in minute: " + this.IntervalMinute.ToString());
                diagMessage.AppendLine("Interval in second: " + this.IntervalSecond.ToString());
                diagMessage.AppendLine("Interval in millisecond: " + this.IntervalMillisecond.ToString());
                diagMessage.AppendLine("Process Type: " + this.ProcessType);

                return diagMessage.ToString();
            }
        }
        public string ProcessType { get; set; }
    }
}
