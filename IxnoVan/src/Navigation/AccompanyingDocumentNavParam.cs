/*
 * Carries the cattle list items chosen for an accompanying document, together with the leaving
 * date. Both are set once in the constructor and exposed read-only; the sequence reference is
 * stored as given, not copied.
 */
using System;
using System.Collections.Generic;


using IxnoVan.ViewModels;

namespace IxnoVan.Navigation
{
    public class AccompanyingDocumentNavParam
    {
        public AccompanyingDocumentNavParam(IEnumerable<AccompanyingDocumentCattleListItemViewModel> cattleListItems,
                                            DateTime leavingDate)
        {
            CattleListItems = cattleListItems;
            LeavingDate = leavingDate;
        }

        public IEnumerable<AccompanyingDocumentCattleListItemViewModel> CattleListItems { get; }
        public DateTime LeavingDate { get; }
    }
}
