using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using IxnoVan.Common.Enums;
using IxnoVan.Common.Interfaces;
using Xamarin.Essentials;

namespace IxnoVan.Domain.Managers
{
    /// <summary>
    /// Writes the app log into the folder "log" of the app data: each timed entry in a file of its
    /// own (start, end, domain, description and process type, one a line), errors appended to
    /// error.log.
    /// </summary>
    public class LoggingService : ILoggingService
    {
        private const string ErrorFileName = "error.log";
        private readonly object _lock = new object();
        private string _folder;

        public virtual void SetConfiguration()
        {
            _folder = Directory.CreateDirectory(Path.Combine(FileSystem.AppDataDirectory, "log")).FullName;
        }

        public virtual void CustomInfo(DateTime start, DateTime end, string domain, string description,
            CustomInfoProcessType processType = CustomInfoProcessType.OnRead)
        {
            var fields = new[] { start.ToString("o"), end.ToString("o"), domain, description, processType.ToString() };
            lock (_lock)
            {
                File.WriteAllText(Path.Combine(Folder, $"{start.Ticks}-{Guid.NewGuid():N}.entry"), string.Join(Environment.NewLine, fields));
            }
        }

        public virtual void Error(string message)
        {
            lock (_lock)
            {
                File.AppendAllText(Path.Combine(Folder, ErrorFileName), $"{DateTime.Now:o} {message}{Environment.NewLine}");
            }
        }

        public virtual void Error(Exception exception, string title)
        {
            Error($"{title}: {exception}");
        }

        public virtual IDictionary<string, string> GetCustomLogAsDictionary()
        {
            lock (_lock)
            {
                return Directory.GetFiles(Folder, "*.entry").OrderBy(file => file)
                    .ToDictionary(Path.GetFileNameWithoutExtension, File.ReadAllText);
            }
        }

        public virtual void DeleteAll()
        {
            lock (_lock)
            {
                foreach (var file in Directory.GetFiles(Folder))
                {
                    File.Delete(file);
                }
            }
        }

        /// <summary>
        /// Every entry is written when it is logged, so nothing is left to flush.
        /// </summary>
        public virtual void ShutDown()
        {
        }

        private string Folder
        {
            get
            {
                if (_folder == null)
                {
                    SetConfiguration();
                }

                return _folder;
            }
        }
    }
}
