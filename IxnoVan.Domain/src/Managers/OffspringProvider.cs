using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Webservice.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;


namespace IxnoVan.Domain.Managers
{
    /// <summary>
    /// Reads the offsprings of one animal from the IxnoVan webservice.
    /// </summary>
    public class OffspringProvider :  IOffspringProvider
    {
        readonly IIxnoVanWS _ixnoVanWs;

        public OffspringProvider(IIxnoVanWS ixnoVanWs)
        {
            _ixnoVanWs = ixnoVanWs ?? throw new ArgumentNullException(nameof(ixnoVanWs));
        }

        /// <summary>
        /// Get offsprings for specific animal 
        /// </summary>
        /// <param name="animalEarTagNumber">The eartag number.</param>
        /// <returns>Offsprings of specific animal</returns>
        public virtual async Task<IEnumerable<OffspringData>> GetOffspringsAsync(string animalEarTagNumber)
        {
            var response = await _ixnoVanWs.GetOffspringsAsync(animalEarTagNumber);

            // A null response yields null, not an empty list, and
            // OffSpringListManager.GetBreedOffspringsAsync substitutes the empty list.
            return response == null ? null : DTOMapper.ToDomainModel(response);
        }
    }
}
