using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using IxnoVan.Domain.Common;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using VALMELIN.Domain.DataObjects;


namespace IxnoVan.Domain.Managers
{
    /// <summary>
    /// Manangaer for the offspring list
    /// </summary>
    public class OffSpringListManager : IOffSpringListManager
    {
        readonly IAnimalDetailProvider _animalDetailProvider;
        readonly IWebserviceConfigurator _webserviceConfigurator;
        readonly IOffspringProvider _offspringProvider;
        readonly IBaseOffspringProvider _baseOffspringProvider;

        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="offspringProvider">The offspring provider dependency.</param>
        /// <param name="baseOffspringProvider">The base offspring provider dependency.</param>
        /// <param name="animalDetailProvider">The base animal detail  provider dependency.</param>
        /// <param name="webserviceConfigurator">The webservice default config service</param>
        public OffSpringListManager(IOffspringProvider offspringProvider, IBaseOffspringProvider baseOffspringProvider, IAnimalDetailProvider animalDetailProvider, IWebserviceConfigurator webserviceConfigurator)
        {
            _animalDetailProvider = animalDetailProvider ?? throw new ArgumentNullException(nameof(animalDetailProvider));
            _webserviceConfigurator = webserviceConfigurator ?? throw new ArgumentNullException(nameof(webserviceConfigurator));
            _offspringProvider = offspringProvider ?? throw new ArgumentNullException(nameof(offspringProvider));
            _baseOffspringProvider = baseOffspringProvider ?? throw new ArgumentNullException(nameof(baseOffspringProvider));
        }

        /// <summary>
        /// Gets BaseOffsprings Async
        /// </summary>
        /// <param name="eartagNum">The eartag number.</param>
        /// <param name="isForeignAnimal"> True if the animal is foreign.</param>
        /// <returns> BaseOffspring List</returns>
        public virtual async Task<IEnumerable<OffspringData>> GetBaseOffspringsAsync(string eartagNum, bool isForeignAnimal)
        {
            await _webserviceConfigurator.ResetDefaultConfigAsync();
            // A null result, or any result that is not an IList<OffspringData>, becomes an empty
            // list, so callers get a sequence rather than null.
            return await VALMELIN.Domain.AnimalTracingExceptionHandler.HandleRequestTaskAsync(_baseOffspringProvider.GetBaseOffspringsAsync(eartagNum, isForeignAnimal)) as IList<OffspringData> ?? new List<OffspringData>();
        }

        /// <summary>
        /// Get offspring list
        /// </summary>
        /// <param name="eartagNum">EartagNumber</param>
        /// <returns>Offspring List</returns>
        public virtual async Task<IEnumerable<OffspringData>> GetBreedOffspringsAsync(string eartagNum)
        {
            await _webserviceConfigurator.ResetDefaultConfigAsync();
            IEnumerable<OffspringData> offsprings = await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(_offspringProvider.GetOffspringsAsync(eartagNum));
            // OffspringProvider returns null for a missing response, and it is replaced here by an
            // empty list.
            return offsprings ?? new List<OffspringData>();
        }

        /// <summary>
        /// Merge Offspring list and Baseoffspring list sorting with decreasing value
        /// </summary>
        /// <param name="offspringList">Offspring list</param>
        /// <param name="baseOffspringList">BaseOffspring list</param>
        /// <returns>Offsprings sorted by birth date descending</returns>
        public virtual IEnumerable<OffspringData> MergeOffspringLists(IEnumerable<OffspringData> offspringList,
            IEnumerable<OffspringData> baseOffspringList)
        {
            // Breed offsprings are kept as they are. A base offspring is added only if no entry
            // already has the same eartag after trimming, ignoring case under the current culture,
            // so " AB1" and "ab1 " count as one animal. Base entries added earlier also count, so
            // duplicates within the base list are dropped, while duplicates inside offspringList
            // stay.
            List<OffspringData> list = offspringList.ToList();
            foreach (OffspringData offspring in baseOffspringList)
            {
                if (list.Find(itm =>
                    string.Equals(itm.EartagNumber.Trim(), offspring.EartagNumber.Trim(), StringComparison.CurrentCultureIgnoreCase)
                ) == null)
                {
                    list.Add(offspring);
                }
            }

            return SortList(list);
        }

        /// <summary>
        /// Get animal detail
        /// </summary>
        /// <param name="earTagNumber">ear tag number</param>
        /// <returns>animal detail</returns>
        public virtual async Task<AnimalDetailData> GetAnimalDetailAsync(string earTagNumber)
        {
            // Null and empty are both rejected before the configuration is reset.
            if (string.IsNullOrEmpty(earTagNumber))
            {
                throw new ArgumentNullException(nameof(earTagNumber));
            }

            await _webserviceConfigurator.ResetDefaultConfigAsync();

            // Local eartags are used unchanged, and all others go through
            // EartagUtil.ToValidatedLengthEartagNumber before the lookup.
            string eartagNumber = EartagUtil.IsLocal(earTagNumber) ? earTagNumber : EartagUtil.ToValidatedLengthEartagNumber(earTagNumber);

            return await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(_animalDetailProvider.GetAsync(eartagNumber, false));
        }

        /// <summary>
        /// Sort offspring list
        /// With decreasing value of birthdate(it means that newer date will be shown first)
        /// </summary>
        /// <param name="offspringList">Offspring list to sort</param>
        /// <returns>Sorted offspring list</returns>
        static IEnumerable<OffspringData> SortList(IEnumerable<OffspringData> offspringList)
        {
            // OrderByDescending is a stable sort, so offsprings with equal birth dates keep their
            // merge order, with breed offsprings ahead of base ones. The sort runs lazily on
            // enumeration.
            return offspringList.OrderByDescending(itm => itm.BirthDate);
        }
    }
}
