/*
 * Normalizes a registry before it is sent. A seed-stock bull with an identity has its manual-entry
 * fields cleared.
 */
using IxnoVan.Domain.Enums;
using IxnoVan.Domain.Interfaces;

namespace IxnoVan.Domain.Managers
{
    public class ZoInseminationRegistryValidator : IZoInseminationRegistryValidator
    {
        public virtual void ValidateOnRegistration(DataObjects.IZoInseminationRegistry zoInseminationRegistry)
        {
            if (zoInseminationRegistry.BullType == BullType.FromSeedStock)
            {
                // With no identity, nothing is cleared and the entered fields stay.
                if (zoInseminationRegistry.BullIdentity != null)
                {
                    zoInseminationRegistry.SelectedBullEartagNumber = null;
                    zoInseminationRegistry.Gender = null;
                    zoInseminationRegistry.SexingMethod = null;
                }
            }
        }
    }
}
