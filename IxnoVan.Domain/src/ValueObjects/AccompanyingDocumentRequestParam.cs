/*
 * Collects the input for requesting an accompanying document: the cattle and their health entries,
 * app and device details, transport date and origin number, destination husbandry details, and
 * declarations about the animals' health. Properties are freely settable and are not validated
 * here. Default gives a baseline with no nulls except the destination number.
 */
using System;
using System.Collections.Generic;

namespace IxnoVan.Domain.ValueObjects
{
    public class AccompanyingDocumentRequestParam
    {
        /// <summary>
        /// Declared as IEnumerable, so a caller may assign any sequence, including null; Default
        /// sets empty lists.
        /// </summary>
        public IEnumerable<AccompanyingDocumentCow> CattleList { get; set; }
        public IEnumerable<AccompanyingDocumentHealthInfo> HealthInfos { get; set; }

        public string AppName { get; set; }
        public string AppVersion { get; set; }
        public int LCID { get; set; }
        public string ManufacturerKey { get; set; }
        public string OperatingSystem { get; set; }
        public DateTime TransportDate { get; set; }
        public int ValmelinNumberOrigin { get; set; }

        public bool ShowSGFatherInformationOnDocument { get; set; }
        public string DestinationAnimalHusbandryName { get; set; }
        public string DestinationAnimalHusbandryStreet { get; set; }
        public string DestinationAnimalHusbandryCity { get; set; }
        public string DestinationAnimalHusbandryZipcode { get; set; }
        public int DestinationIntendedUse { get; set; }
        /// <summary>
        /// This is the only nullable number, so "no destination number" can be told apart from
        /// zero.
        /// </summary>
        public int? DestinationVALMELINNumber { get; set; }
        public bool IsOriginEpidemicFree { get; set; }
        public bool AreAnimalsHealthy { get; set; }
        public bool AreAnimalsUnmedicated { get; set; }
        public string Remarks { get; set; }

        /// <summary>
        /// An instance method that ignores this instance's values and returns a new object. Its
        /// collections are empty lists rather than null, strings are empty, numbers are zero and
        /// booleans are false.
        /// </summary>
        public virtual AccompanyingDocumentRequestParam Default()
        {
            return new AccompanyingDocumentRequestParam
            {
                CattleList = new List<AccompanyingDocumentCow>(),
                HealthInfos = new List<AccompanyingDocumentHealthInfo>(),
                AppName = string.Empty,
                AppVersion = string.Empty,
                LCID = 0,
                ManufacturerKey = string.Empty,
                OperatingSystem = string.Empty,
                TransportDate = new DateTime(),
                ValmelinNumberOrigin = 0,
                ShowSGFatherInformationOnDocument = false,
                DestinationAnimalHusbandryName = string.Empty,
                DestinationAnimalHusbandryStreet = string.Empty,
                DestinationAnimalHusbandryCity = string.Empty,
                DestinationAnimalHusbandryZipcode = string.Empty,
                DestinationIntendedUse = 0,
                DestinationVALMELINNumber = null,
                IsOriginEpidemicFree = false,
                AreAnimalsHealthy = false,
                AreAnimalsUnmedicated = false,
                Remarks = string.Empty
            };
        }
    }
}
