using System;

namespace Taldara.Components.SystemLog
{
	/// <summary>
	/// One logged crash: the file it is kept in, the time in its name and its text.
	/// </summary>
	public class CrashLog
	{
		public DateTime? LogDate { get; set; }

		public string Filename { get; set; }

		public string LogContents { get; set; }
	}
}
