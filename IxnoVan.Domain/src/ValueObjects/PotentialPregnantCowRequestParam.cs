/*
 * Request parameters for one cow, identified by ear tag number and name, with app and device
 * details, transport date and VALMELIN number.
 */
using System;

namespace IxnoVan.Domain.ValueObjects
{
    public class PotentialPregnantCowRequestParam
    {
        public string EartagNumber { get; set; }
        public string Name { get; set; }

        public string AppName { get; set; }
        public string AppVersion { get; set; }
        /// <summary>
        /// A ushort, unlike the int LCID in AccompanyingDocumentRequestParam, so values above 65535
        /// cannot be held.
        /// </summary>
        public ushort Lcid { get; set; }
        public string ManufacturerKey { get; set; }
        public string OperatingSystem { get; set; }
        public DateTime TransportDate { get; set; }
        public int ValmelinNumber { get; set; }
    }
}
