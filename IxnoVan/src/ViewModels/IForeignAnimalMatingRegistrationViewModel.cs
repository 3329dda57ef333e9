using IxnoVan.Models;
using System;
using System.Windows.Input;

namespace IxnoVan.ViewModels
{
    /// <summary>
    /// Mating registration for a foreign animal, taking either the bull's ear tag or a VALMELIN number.
    /// </summary>
    public interface IForeignAnimalMatingRegistrationViewModel
    {
        string EarTagNumber { get; }
        string CattleName { get; }
        string CattleHistoryState { get; }

        // Mating Date
        DateTime? InseminationDate { get; set; }
        /// <summary>
        /// The insemination date is held between MinInseminationDate and MaxInseminationDate.
        /// </summary>
        DateTime MaxInseminationDate { get; }
        DateTime MinInseminationDate { get; }

        string ValmelinNumberText { get; set; }
        /// <summary>
        /// Tells whether the entered VALMELIN number passed validation.
        /// </summary>
        bool IsValmelinNumberValid { get; set; }
        /// <summary>
        /// For an unobserved mating the date becomes a range ending at InseminationDateTo.
        /// </summary>
        bool IsUnobserved { get; set; }
        DateTime? InseminationDateTo { get; set; }
        string BullEarTagNumberText { get; set; }

        ICommand SelectBullCommand { get; }
        ICommand RegisterZoMatingCommand { get; }
    }
}
