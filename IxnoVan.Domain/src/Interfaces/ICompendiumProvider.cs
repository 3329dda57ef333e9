/*
 * Asynchronously returns compendium data, taking a last-modified date and time as the only input.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;

namespace IxnoVan.Domain.Interfaces
{
    public interface ICompendiumProvider
    {
        Task<IEnumerable<CompendiumData>> GetAsync(DateTime lastModifiedDateTime);
    }
}
