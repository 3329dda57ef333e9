/*
 * Parameters for writing the same breeding attributes to several animals in one request, listed by
 * ear tag number, together with the calling app's name, version, locale and platform details.
 */
using System;
using System.Collections.Generic;

namespace IxnoVan.Domain.DataObjects
{
    public class CattleBreedingAttributesWriteBatchRequest
    {
        public virtual IEnumerable<string> EarTagNumber { get; set; }
        public virtual int? BreedingOrganization { get; set; }
        public virtual int ValmelinNumber { get; set; }
        public virtual string AppName { get; set; }
        public virtual string AppVersion { get; set; }
        public virtual ushort Lcid { get; set; }
        public virtual string ManufacturerKey { get; set; }
        public virtual string OperatingSystem { get; set; }
        /// <summary>
        /// Nullable, so a request can carry no value here at all, which is distinct from false.
        /// </summary>
        public bool? IsBreedingOrganizationSet { get; set; }
        public bool? HomeHusbandrySet { get; set; }
    }
}
