using System;
using System.Threading.Tasks;

namespace Taldara.Components.SystemLog
{
	/// <summary>
	/// The app's log of crashes, shown on the system log page.
	/// </summary>
	public interface ISystemLog
	{
		/// <summary>
		/// The logged crashes, newest first; null when none has been logged yet.
		/// </summary>
		Task<CrashLog[]> GetCrashLogsAsync();

		Task LogCrashAsync(Exception ex);

		Task DeleteCrashLogsAsync();
	}
}
