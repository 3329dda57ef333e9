/*
 * Caches an array of web service cattle responses as cattle entities, then reads them back as a
 * list or by ear tag number. The update call sets an integer transponder number for one ear tag.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;
using VALMELIN.Domain;
using IxnoVan.Webservice.Responses;
using VALMELIN.Domain.DataObjects;
using IxnoVan.Domain.Enums;

namespace IxnoVan.Domain.Interfaces
{
    public interface ICattleEntityRepo
    {
        Task CacheCattleEntityAsync(CattleResponse[] cattleLivestock);
        Task<IEnumerable<CattleEntity>> GetCattleEntitiesAsync();
        Task<CattleEntity> GetCattleEntity(string earTagNumber);
        Task UpdateCattleEntity(string eartagNumber, int transponderNumber);
    }
}
