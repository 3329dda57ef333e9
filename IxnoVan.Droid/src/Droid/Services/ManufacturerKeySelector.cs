/*
 * Picks the encrypted Android manufacturer key constant that matches a server environment name.
 * The Qs and Test names get their own keys; any other input, including null or empty, gets the
 * production key.
 */
using IxnoVan.Shared;
using System;
using VALMELIN.AnimalTracing;
using VALMELIN.Domain;

namespace IxnoVan.Droid.Services
{
    public class ManufacturerKeySelector : IManufacturerKeySelector
    {
        public virtual void SelectEncryptedManufacturerKey(string givenAgateNumber, out string cryptManufacturerKey)
        {
            // Null becomes empty and both sides are lower-cased, so "QS", "Qs" and "qs" all choose
            // the Qs key.
            var givenAgate = givenAgateNumber?.ToLower() ?? string.Empty;
            if (string.Equals(givenAgate, ServerEnvironment.Qs.ToString().ToLower()))
            {
                cryptManufacturerKey = ManufacturerKeysStringConstants.DroidQs;
            }
            else if (string.Equals(givenAgate, ServerEnvironment.Test.ToString().ToLower()))
            {
                cryptManufacturerKey = ManufacturerKeysStringConstants.DroidTest;
            }else
            {
                cryptManufacturerKey = ManufacturerKeysStringConstants.DroidProd;
            }
        }
    }
}
