/*
 * Binds a mating registration: read-only animal identity, a bounded insemination date, a VALMELIN
 * number with its validity flag, an unobserved flag, a bull ear tag, and select and register
 * commands.
 */
using System;
using System.Windows.Input;

namespace IxnoVan.ViewModels
{
    public interface IZoMatingRegistrationViewModel 
    {
        string EarTagNumber { get; }
        string CattleName { get; }
        string CattleHistoryState { get; }
        /// <summary>
        /// Nullable, so the date can stay unset.
        /// </summary>
        DateTime? InseminationDate { get; set; }
        DateTime MaxInseminationDate { get; }
        DateTime MinInseminationDate { get; }
        string ValmelinNumberText { get; set; }
        bool IsValmelinNumberValid { get; set; }
        bool IsUnobserved { get; set; }
        string BullEarTagNumberText { get; set; }

        ICommand SelectBullCommand { get; }    
        ICommand RegisterZoMatingCommand { get; }          
    }
}
