/*
 * Parameters for writing the breeding attributes of one animal, identified by its ear tag number,
 * along with the calling app's name, version, locale and platform details; the two flags are
 * nullable, so they can be left without a value.
 */
using System;

namespace IxnoVan.Domain.DataObjects
{
    /// <summary>
    /// Cattle breeding attribute write request parameters
    /// </summary>
    public class CattleBreedingAttributesWriteRequest
    {
        public virtual string EarTagNumber { get; set; }
        public virtual int? BreedingOrganization { get; set; }
        public virtual int ValmelinNumber { get; set; }
        public virtual string AppName { get; set; }
        public virtual string AppVersion { get; set; }
        public virtual ushort Lcid { get; set; }
        public virtual string ManufacturerKey { get; set; }
        public virtual string OperatingSystem { get; set; }
        public bool? IsBreedingOrganizationSet { get; set; }
        public bool? HomeHusbandrySet { get; set; }
    }
}
