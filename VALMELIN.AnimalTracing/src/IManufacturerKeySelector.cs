/*
 * Outputs the encrypted manufacturer key chosen for an Agate number.
 */
using System;

namespace VALMELIN.AnimalTracing
{
    public interface IManufacturerKeySelector
    {
        void SelectEncryptedManufacturerKey(String givenAgateNumber, out String cryptManufacturerKey);
    }
}
