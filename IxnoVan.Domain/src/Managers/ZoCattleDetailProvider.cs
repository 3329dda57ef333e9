using System;
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Webservice.Interfaces;

namespace IxnoVan.Domain.Managers
{
    /// <summary>
    /// The implementation of <see cref="IZoCattleDetailProvider"/>.
    /// </summary>
    public class ZoCattleDetailProvider :
        IZoCattleDetailProvider
    {
        /// <summary>
        /// Unlike the yard slaughter managers, this provider never resets the web service
        /// configuration and relies on whatever configuration was set last.
        /// </summary>
        private readonly IIxnoVanWS _webservice;

        public ZoCattleDetailProvider(
            IIxnoVanWS webservice) =>
            _webservice =
                webservice ?? throw new ArgumentNullException(nameof(webservice));

        /// <summary>
        /// Retrieves the zo cattle detail data.
        /// </summary>
        /// <param name="eartagNumber">The eartag number.</param>
        /// <returns>The zo cattle detail, or null, if not found.</returns>
        public virtual async Task<ZoCattleDetailData> GetDetailAsync(
            string eartagNumber)
        {
            var cattleDetailInformation = await _webservice.GetBreedingDetailDataAsync(eartagNumber);
            // A null service response is passed on as null, meaning the eartag number was not
            // found.
            return cattleDetailInformation is null ? null : DTOMapper.ToDomainModel(cattleDetailInformation);
        }
    }
}
