using System;
using System.Collections.Generic;
using IxnoVan.Common.Enums;

namespace IxnoVan.Common.Interfaces
{
    /// <summary>
    /// App log: errors, and timed entries (start, end, domain, description, process type) that the
    /// diagnostic information lists.
    /// </summary>
    public interface ILoggingService
    {
        void SetConfiguration();

        void CustomInfo(DateTime start, DateTime end, string domain, string description,
            CustomInfoProcessType processType = CustomInfoProcessType.OnRead);

        void Error(string message);

        void Error(Exception exception, string title);

        /// <summary>
        /// The timed entries by key; each value holds the fields of one entry, one a line.
        /// </summary>
        IDictionary<string, string> GetCustomLogAsDictionary();

        void DeleteAll();

        void ShutDown();
    }
}
