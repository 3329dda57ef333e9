/*
 * Serves lab reports from the IxnoVan web service through one class that fills three interfaces.
 * It provides the list of report descriptions as domain data and a single report's PDF bytes by
 * ID. Both calls reset the web service configuration to its defaults before sending.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Webservice.Interfaces;

namespace IxnoVan.Domain.Managers
{
    public class LabReportListManager : ILabReportListManager, ILabReportGetListService, ILabReportGetPdfFileService
    {
        private readonly IFileSystem _fileSystem;
        private readonly IWebserviceConfigurator _webserviceConfigurator;
        private readonly IIxnoVanWS _webservice;

        public LabReportListManager(IIxnoVanWS webservice, IFileSystem fileSystem, IWebserviceConfigurator webserviceConfigurator)
        {
            // All three dependencies are checked at construction, so a missing one throws
            // ArgumentNullException here.
            _webserviceConfigurator = webserviceConfigurator ?? throw new ArgumentNullException(nameof(webserviceConfigurator));
            _fileSystem = fileSystem ?? throw new ArgumentNullException(nameof(fileSystem));
            _webservice = webservice ?? throw new ArgumentNullException(nameof(webservice));
        }

        public virtual async Task<IEnumerable<LabReportListItemData>> GetLabReportListAsync()
        {
            await _webserviceConfigurator.ResetDefaultConfigAsync();
            var response = await _webservice.GetLabReportListAsync().HandleRequestTaskAsync();
            
            return (response ?? new List<Webservice.Responses.ZoLabReportDescriptionResponse>()).ToDomainModel();
        }

        public virtual async Task<byte[]> GetPdfFileAsync(long labReportId)
        {
            await _webserviceConfigurator.ResetDefaultConfigAsync();
            return await _webservice.GetLabReportDocumentAsync(labReportId).HandleRequestTaskAsync();
        }
    }
}
