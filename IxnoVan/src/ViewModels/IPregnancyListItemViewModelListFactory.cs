/*
 * Builds cattle pregnancy list items from accompanying-document cattle list items, taking the
 * leaving date as a second input.
 */
using IxnoVan.ItemViewModels;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public interface IPregnancyListItemViewModelListFactory
    {
        Task<IEnumerable<ICattlePregnancyListItemViewModel>> CreateCattlePregnancyListItemViewModelListAsync(IEnumerable<AccompanyingDocumentCattleListItemViewModel> cattleListItems, DateTime leavingDate);
    }
}
