/*
 * Reads the logging service's custom log entries into DiagnosticData rows, newest start time
 * first, and deletes all entries on request. Each log value is split into fields. The first five
 * give the start time, end time, domain, description and process type, and values with fewer
 * fields are skipped. Dates are parsed with the localized culture, and a date that cannot be read
 * becomes DateTime.MinValue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using IxnoVan.Common.Interfaces;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Localizations;
using System.Globalization;

namespace IxnoVan.Domain.Managers
{
    public class DiagnosticInformationManager : IDiagnosticInformationManager
    {
        private readonly ILoggingService _loggingService;

        public DiagnosticInformationManager(ILoggingService loggingService)
        {
            _loggingService = loggingService ??
                              throw new ArgumentNullException("loggingService");
        }

        public virtual async Task<IEnumerable<DiagnosticData>> GetInfoListAsync()
        {
            var logDiagnosticData = new List<DiagnosticData>();

            // Any exception while reading or splitting ends the loop, and the rows collected so
            // far are returned instead of an error.
            try
            {
                var customLogDictionary = _loggingService.GetCustomLogAsDictionary();
                foreach (var row in customLogDictionary.Values)
                {
                    var data = row.Split(new[] { Convert.ToChar(Environment.NewLine) }) ?? new string[] { };
                    // Needs at least five fields. For example, a value split into four parts is
                    // dropped, and any fields after the fifth are ignored.
                    if (data.Length > 4)
                    {
                        var dtTimeStart = ParseDateTime(data[0]);
                        var dtTimeEnd = ParseDateTime(data[1]);
                        var diagData = new DiagnosticData
                        {
                            TimeStart = dtTimeStart,
                            TimeEnd = dtTimeEnd,
                            Domain = data[2],
                            Description = data[3],
                            ProcessType = data[4]
                        };
                        logDiagnosticData.Add(diagData);
                    }
                }
            }
            catch (Exception)
            {
            }

            // Sorted by TimeStart descending, so rows whose start time could not be parsed carry
            // DateTime.MinValue and come last.
            return await Task.FromResult(logDiagnosticData.OrderByDescending(itm => itm.TimeStart));
        }

        // IDiagnosticInformationManager
        public virtual async Task DeleteLogEntriesAsync()
        {
            // DeleteAll runs on a thread-pool thread, and that task is wrapped with HandleAsync
            // using the diagnostic-info title.
            await Task.Run(() =>
                {
                    _loggingService.DeleteAll();
                }).HandleAsync(Localized.titleDiagnosticInfo);
        }

        /// <summary>
        /// Returns DateTime.MinValue for text that Localized.Culture cannot parse, and assumes
        /// local time when the text names no time zone.
        /// </summary>
        static DateTime ParseDateTime(string strDateTime)
        {
            DateTime result;

            try
            {
                result = DateTime.TryParse(strDateTime, Localized.Culture, DateTimeStyles.AssumeLocal, out DateTime dt)
                    ? dt
                    : DateTime.MinValue;
            }
            catch (FormatException)
            {
                result =
                    DateTime.TryParse(strDateTime, new CultureInfo("en-US"), DateTimeStyles.AssumeLocal, out DateTime dt)
                        ? dt
                        : DateTime.MinValue;
            }

            return result;
        }

    }
}
