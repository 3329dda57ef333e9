/*
 * Chooses a service URI for an Agate number, and also the number to use.
 */
using System;

namespace VALMELIN.AnimalTracing
{
    public interface IHostURLSelector
    {
        void SelectURL(String givenAgateNumber, out Uri url, out String agateNumberToUse);
    }
}
