/*
 * Writes each exception's text to its own .log file, reads the files back as CrashLog objects with
 * the dates parsed from their names, and deletes them. The folder is fixed at construction, so any
 * base path can be given instead of the default.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace Taldara.Components.SystemLog
{
	/// <summary>
	/// Keeps each crash in its own file under the app's Personal folder, in SystemLogs/CrashLogs,
	/// named by the local time of the crash ("yyyy-MM-dd HH|mm|ss.log", '|' standing for ':').
	/// </summary>
	public class DefaultSystemLog : ISystemLog
	{
		public DefaultSystemLog()
			: this(Environment.GetFolderPath(Environment.SpecialFolder.Personal))
		{
		}

		public DefaultSystemLog(string documentsPath)
		{
			CrashLogsDirectoryPath = Path.Combine(documentsPath, "SystemLogs", "CrashLogs");
		}

		public string CrashLogsDirectoryPath { get; }

		public virtual async Task<CrashLog[]> GetCrashLogsAsync()
		{
			if (!Directory.Exists(CrashLogsDirectoryPath))
			{
				// Null, not an empty array, only while the folder has never been created; an
				// existing but empty folder gives an empty array.
				return null;
			}

			var crashLogs = new List<CrashLog>();
			foreach (var path in Directory.GetFiles(CrashLogsDirectoryPath, "*.log"))
			{
				var filename = Path.GetFileNameWithoutExtension(path);
				// Restores the ':' that the name stores as '|'; a name that does not parse under
				// the current culture, such as a renamed file, gets a null LogDate.
				var isDateParsed = DateTime.TryParse(filename.Replace('|', ':'), out var logDate);
				crashLogs.Add(new CrashLog
				{
					LogDate = isDateParsed ? logDate : (DateTime?)null,
					Filename = filename,
					LogContents = await File.ReadAllTextAsync(path)
				});
			}

			// Newest first; logs without a date come last.
			return crashLogs.OrderByDescending(log => log.LogDate.HasValue).ThenByDescending(log => log.LogDate).ToArray();
		}

		public virtual async Task LogCrashAsync(Exception ex)
		{
			if (ex == null)
			{
				return;
			}

			// CreateDirectory does nothing if the folder exists, so the first crash creates it.
			Directory.CreateDirectory(CrashLogsDirectoryPath);
			// Names go down to the second, so two crashes in the same second map to one file and
			// the later write replaces its text.
			var path = Path.Combine(CrashLogsDirectoryPath, string.Format("{0:yyyy-MM-dd HH|mm|ss}.log", DateTime.Now));
			await File.WriteAllTextAsync(path, ex.ToString());
		}

		public virtual Task DeleteCrashLogsAsync()
		{
			if (Directory.Exists(CrashLogsDirectoryPath))
			{
				// Only *.log files are removed and the folder stays, so a later read returns an
				// empty array rather than null.
				foreach (var path in Directory.GetFiles(CrashLogsDirectoryPath, "*.log"))
				{
					File.Delete(path);
				}
			}

			return Task.CompletedTask;
		}
	}
}
