/*
 * Builds the selectable husbandry list from the working-focus list returned by the animal tracing
 * service. CreateListAsync refreshes the raw list through GetListAsync first, then derives List
 * and IsGuestRoleRequired from it and returns the provider itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using VALMELIN.AnimalTracing;

namespace IxnoVan.Domain.Managers
{
    public class WorkingFocusListProvider : IWorkingFocusListProvider
    {
        #region Private fields
        private readonly IAnimalTracing _animalTracing;
        private List<GetWorkingFocusListData> _workingFocusContractList = new List<GetWorkingFocusListData>();
        #endregion

        public WorkingFocusListProvider(IAnimalTracing animalTracing)
        {
            _animalTracing = animalTracing ?? throw new ArgumentNullException(nameof(animalTracing));
            _workingFocusContractList = new List<GetWorkingFocusListData>();
        }

        public virtual IEnumerable<WorkingFocusSelection> List { get; private set; } = new List<WorkingFocusSelection>();

        public virtual bool IsGuestRoleRequired { get; private set; }

        public virtual async Task<IWorkingFocusListProvider> CreateListAsync()
        {
            await GetListAsync();

            int index = 0;
            // ToList runs the query once, so the captured index is not advanced again on later
            // enumeration; index grows only for kept entries, e.g. husbandry 12, other, husbandry
            // 15 gives 0 and 1. IsGuestRoleRequired reads the raw list, so a husbandry entry
            // without a VALMELIN number still counts.
            List = (from data in _workingFocusContractList
                    where data.WorkingFocusType == (int)WorkingFocusType.Husbandry &&
                                                               data.ValmelinNumber.HasValue
                    select new WorkingFocusSelection(data, index++)).ToList();

            // A guest role is required whenever no entry is a husbandry, and also when the list
            // is empty.
            IsGuestRoleRequired = _workingFocusContractList.All(data => data.WorkingFocusType != (int)WorkingFocusType.Husbandry);

            return this;
        }

        /// <summary>
        /// A null anywhere along the response chain yields an empty list, so List ends up empty.
        /// </summary>
        protected virtual async Task GetListAsync() =>
            _workingFocusContractList = (await this._animalTracing.GetWorkingFocusListAsync())?.GetWorkingFocusListResult?.GetWorkingFocusListResults?.ToList()
                ?? new List<GetWorkingFocusListData>();
    }
}
