/*
 * Stores crash reports as text files in a SystemLogs/CrashLogs folder under a documents path given
 * at construction, and reads or deletes them again. LogCrashAsync names each file from the local
 * time with '|' in place of ':'. GetCrashLogsAsync reverses that replacement to parse the time
 * back into LogDate, then sorts the logs with CompareCrashLogs. DeleteCrashLogsAsync removes the
 * same *.log files.
 */
using Taldara.Components.SystemLog;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace IxnoVan.Utilities
{
    public abstract class SystemLogBase : ISystemLog
    {
        private string _documentsPath;
        private string _systemLogsDirectoryPath;
        private string _crashLogsDirectoryPath;

        /// <summary>
        /// Documents path for logs directory creation.
        /// </summary>
        public string DocumentsPath
        {
            get { return this._documentsPath; }
            // Setting this does not move the logs: the directory paths were fixed in the
            // constructor and are not recomputed.
            set { this._documentsPath = value; }
        }

        /// <summary>
        /// Main system logs directory path.
        /// </summary>
        public string SystemLogsDirectoryPath
        {
            get { return this._systemLogsDirectoryPath; }
        }

        /// <summary>
        /// Crash logs directory path.
        /// </summary>
        public string CrashLogsDirectoryPath
        {
            get { return this._crashLogsDirectoryPath; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SystemLogBase"/> class.
        /// </summary>
        /// <param name="documentsPath">Documents path for logs directory.</param>
        /// <exception cref="ArgumentException">Documents path is empty.</exception>
        public SystemLogBase(string documentsPath)
        {
            if (String.IsNullOrWhiteSpace(documentsPath))
            {
                throw new ArgumentException("Documents path should not be empty", nameof(documentsPath));
            }

            this._documentsPath = documentsPath;
            // Both directory paths are computed once here; no directory is created until a crash
            // is logged.
            this._systemLogsDirectoryPath = Path.Combine(this._documentsPath, "SystemLogs");
            this._crashLogsDirectoryPath = Path.Combine(this._systemLogsDirectoryPath, "CrashLogs");
        }

        /// <summary>
        /// Gets crash logs.
        /// </summary>
        /// <returns>All crash logs.</returns>
        public async Task<CrashLog[]> GetCrashLogsAsync()
        {
            if (!Directory.Exists(this._crashLogsDirectoryPath))
            {
                // A missing folder gives null, while an existing folder with no logs gives an
                // empty array, so callers must handle both results.
                return null;
            }

            var crashLogFilenames = Directory.GetFiles(this._crashLogsDirectoryPath, "*.log");
            var crashLogsList = new List<CrashLog>();

            foreach (var crashLogFilename in crashLogFilenames)
            {
                var crashLogFilenameNoExt = Path.GetFileNameWithoutExtension(crashLogFilename);

                DateTime crashLogFilenameDate;
                // A file name that does not parse still yields a log, with a null LogDate.
                var isDateParsed = DateTime.TryParse(crashLogFilenameNoExt.Replace('|', ':'), out crashLogFilenameDate);

                using (var fileStream = new FileStream(crashLogFilename, FileMode.Open))
                {
                    using (var streamReader = new StreamReader(fileStream))
                    {
                        crashLogsList.Add(new CrashLog()
                        {
                            LogDate = isDateParsed ? new DateTime?(crashLogFilenameDate) : null,
                            Filename = crashLogFilenameNoExt,
                            LogContents = await streamReader.ReadToEndAsync()
                        });
                    }
                }
            }

            crashLogsList.Sort(this.CompareCrashLogs);

            return crashLogsList.ToArray();
        }

        private int CompareCrashLogs(CrashLog log1, CrashLog log2)
        {
            // Sorts newest first because the date comparison is negated. Dated logs come before
            // undated ones, and undated logs compare equal, so List.Sort may leave them in any
            // order among themselves.
            if ((!log1.LogDate.HasValue) && (!log2.LogDate.HasValue))
            {
                return 0;
            }
            else if ((log1.LogDate.HasValue) && (!log2.LogDate.HasValue))
            {
                return -1;
            }
            else if ((!log1.LogDate.HasValue) && (log2.LogDate.HasValue))
            {
                return 1;
            }
            else
            {
                var log1DateVal = log1.LogDate.Value;
                return -log1DateVal.CompareTo(log2.LogDate.Value);
            }
        }

        /// <summary>
        /// Logs crash with filename as a current datetime.
        /// </summary>
        /// <param name="ex">Crash exception.</param>
        public async Task LogCrashAsync(Exception ex)
        {
            if (ex == null)
            {
                return;
            }

            var dateTime = DateTime.Now;
            // Names have one-second precision, so 14:05:09 becomes 14|05|09; two crashes in the
            // same second share a name, and File.CreateText overwrites the earlier file.
            var crashLogFilename = String.Format("{0:yyyy-MM-dd HH|mm|ss}.log", dateTime);
            var crashLogFilenameFullPath = Path.Combine(this._crashLogsDirectoryPath, crashLogFilename);

            // The folder is created on first use, so logging works before any log exists.
            if (!Directory.Exists(this._crashLogsDirectoryPath))
            {
                Directory.CreateDirectory(this._crashLogsDirectoryPath).Create();
            }

            string exceptionMessage = null;
            using (var stream = File.CreateText(crashLogFilenameFullPath))
            {
                exceptionMessage = ex.ToString();
                stream.Write(exceptionMessage);
                stream.Flush();
            }
        }

        /// <summary>
        /// Removed all crash logs.
        /// </summary>
        public async Task DeleteCrashLogsAsync()
        {
            if (!Directory.Exists(this._crashLogsDirectoryPath))
            {
                return;
            }

            // Only *.log files are removed; other files and the folder itself stay.
            var crashLogFilenames = Directory.GetFiles(this._crashLogsDirectoryPath, "*.log");

            foreach (var crashLogFilename in crashLogFilenames)
            {
                File.Delete(crashLogFilename);
                // Yielding after each delete lets a long list be removed across several
                // continuations instead of in one synchronous run.
                await Task.Yield();
            }
        }
    }
}
