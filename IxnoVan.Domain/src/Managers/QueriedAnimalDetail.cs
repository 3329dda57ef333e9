using System;
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using VALMELIN.Domain.DataObjects;
using System.Linq;

namespace IxnoVan.Domain.Managers
{
    /// <summary>
    /// Holds the results of the most recent InitializeAsync call. Every property is overwritten on
    /// each call, so one instance should not serve concurrent queries.
    /// </summary>
    public class QueriedAnimalDetail : IQueriedAnimalDetail
    {

        readonly IAnimalDetailProvider _animalDetailProvider;
        readonly IWebserviceConfigurator _webserviceConfigurator;
        readonly ICattleEntityRepo _animalRepository;
        readonly IValmelinNumberSelectionStatus _valmelinNumberSelectionStatus;


        public QueriedAnimalDetail(IAnimalDetailProvider animalDetailProvider, 
                                   IWebserviceConfigurator webserviceConfigurator, 
                                   ICattleEntityRepo animalRepository, 
                                   IValmelinNumberSelectionStatus valmelinNumberSelectionStatus)
        {
            // These dependencies are not null-checked. A null one fails only when InitializeAsync
            // uses it.
            _animalDetailProvider = animalDetailProvider;
            _webserviceConfigurator = webserviceConfigurator;
            _animalRepository = animalRepository;
            _valmelinNumberSelectionStatus = valmelinNumberSelectionStatus;
        }



        /// <summary>
        /// Gets whether the earTagNumber is foreign.
        /// </summary>
        public virtual bool IsForeign { get; private set; }

        /// <summary>
        /// Gets the animal data.
        /// </summary>
        /// <value>The animal data.</value>
        public virtual AnimalData AnimalData { get; private set; }

        /// <summary>
        /// Gets the animal detail data.
        /// </summary>
        /// <value>The animal detail data.</value>
        public virtual AnimalDetailData AnimalDetailData { get; private set; }


        
        /// <summary>
        /// Initializes the specified eartag number.
        /// </summary>
        /// <param name="earTagNumber">The eartag number.</param>
        /// <returns></returns>
        public virtual async Task<IQueriedAnimalDetail> InitializeAsync(string earTagNumber)
        {

            await _webserviceConfigurator.ResetDefaultConfigAsync(true);

            var (animalData, exists) = await IsExistingAnimalAsync(earTagNumber);
            // An animal missing from the local repository is treated as foreign, and this choice
            // decides which provider lookup is made.
            IsForeign = !exists;

            AnimalDetailData = await _animalDetailProvider.GetAsync(earTagNumber, IsForeign);

            if (AnimalDetailData == null)
            {
                // When no detail is found, AnimalData is cleared.
                AnimalData = null;
                return this;
            }

            // For a non-primary VALMELIN number or a foreign animal, AnimalData is built from the
            // fetched detail. Otherwise the local repository record is used.
            AnimalData = ((!_valmelinNumberSelectionStatus.IsCurrentValmelinNumberPrimary) || IsForeign) ?             
                new AnimalData() 
                    {
                        EarTagNumber = AnimalDetailData.EarTagNumber,
                        Name = AnimalDetailData.Name,
                        Gender = AnimalDetailData.Gender,
                        BirthDate = AnimalDetailData.BirthDate,
                    } 
                : animalData;


            return this;
        }


        /// <summary>
        /// Determines whether the cattle with the specified eartagNumber exists in the local repository.
        /// </summary>
        /// <param name="earTagNumber"></param>
        /// <returns></returns>
        protected virtual async Task<(AnimalData animalData, bool exists)> IsExistingAnimalAsync(string earTagNumber)
        {

            var query = await _animalRepository.GetCattleEntitiesAsync();
            // Unlike ScAnimalDetailManager.IsForeign, this match is case-sensitive and ordinal. A
            // null query result is treated as an empty repository.
            var entity = query?.Where(x => string.Equals(x.EarTagNumber, earTagNumber)).Select(x => x.ToAnimalDataObject()).ToArray() ?? Array.Empty<AnimalData>();

            var exists = entity.Any();
            // If the eartag matches several entities, the first one is used.
            var animalData = entity.FirstOrDefault();
            return (animalData, exists);
        }



    }
}
