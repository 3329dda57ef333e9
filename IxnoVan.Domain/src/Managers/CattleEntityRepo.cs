/*
 * Keeps a local store of cattle entities, looked up by ear tag, in step with a livestock list from
 * the webservice. Each cache call replaces the whole store, and single entries are read or updated
 * by ear tag through the injected repository.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Taldara.Components.Database;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Webservice.Responses;

namespace IxnoVan.Domain.Managers
{
    public class CattleEntityRepo : ICattleEntityRepo
    {
        private readonly IRepository<CattleEntity> _repository;

        public CattleEntityRepo(
            IRepository<CattleEntity> repository)
        {
            _repository = repository ?? throw new ArgumentNullException(nameof(repository));
        }

        public virtual async Task CacheCattleEntityAsync(
            CattleResponse[] cattleLivestock)
        {
            // Everything is deleted before the new entities are written, so the store ends up
            // holding only the given list and nothing from earlier calls.
            await _repository.DeleteAllAsync();
            var cattleEntities = CattleEntity.CreateInstances(cattleLivestock);
            await _repository.CreateAsync(cattleEntities);
        }

        public virtual async Task<IEnumerable<CattleEntity>> GetCattleEntitiesAsync()
        {
            // A null result from the repository becomes an empty sequence, so callers never
            // receive null here.
            return await _repository.GetAsync(x => true) ?? Enumerable.Empty<CattleEntity>();
        }

        public virtual async Task<CattleEntity> GetCattleEntity(string earTagNumber)
        {
            // SingleOrDefault returns null when no entity has the ear tag and throws when more
            // than one does; a null repository result also yields null.
            return (await _repository.GetAsync(x => x.EarTagNumber == earTagNumber))
                ?.SingleOrDefault();
        }

        public virtual async Task UpdateCattleEntity(string eartagNumber, int transponderNumber)
        {
            // Only the transponder code changes; an unknown ear tag raises ArgumentException
            // before anything is written.
            var cattleToUpdate = await GetCattleEntity(eartagNumber);
            if (cattleToUpdate == null)
            {
                throw new ArgumentException($"Cattle with eartag number {eartagNumber} not found");
            }

            cattleToUpdate.TransponderCode = transponderNumber;

            await _repository.UpdateAsync(cattleToUpdate);
        }
    }
}
