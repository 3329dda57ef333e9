/*
 * Declares one animal list row: identity texts, history state, birth and breed data, a label base
 * logo and an age in months, the last two each paired with a display flag; SetItemViewModel fills
 * the row from an animal entity and the list configuration.
 */
using System;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Enums;

namespace IxnoVan.ItemViewModels
{
    /// <summary>One row of the animal (#) list.</summary>
    public interface IHashCattleListItemViewModel
    {
        string PrimaryIdentityInfo { get; set; }
        CattleHistoryState CattleHistoryState { get; set; }
        string SecondaryIdentityInfo { get; set; }
        string EarTagNumber { get; set; }
        string Name { get; set; }
        DateTime? BirthDate { get; set; }
        string BreedCode { get; set; }
        int? TransponderCode { get; set; }
        /// <summary>
        /// The only member without a setter.
        /// </summary>
        ICattleEntity Entity { get; }
        string LabelBaseLogo { get; set; }
        bool IsLabelBaseLogoDisplayed { get; set; }
        double AgeMonth { get; set; }
        bool IsAgeMonthDisplayed { get; set; }

        /// <summary>Fills the row from the animal and the list configuration.</summary>
        void SetItemViewModel(ICattleEntity cattle, IHashCattleListConfig config);
    }
}
