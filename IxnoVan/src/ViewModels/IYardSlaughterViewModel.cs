/*
 * Exposes a settable slaughter date with read-only bounds, the chosen ear tag number, and commands
 * to select a tag and submit.
 */
using System;
using System.Windows.Input;

namespace IxnoVan.ViewModels
{
    public interface IYardSlaughterViewModel
    {
        DateTime SlaughterDate { get; set; }
        DateTime MaxSlaughterDate { get; }
        DateTime MinSlaughterDate { get; }
        string SelectedEarTagNumber { get; set; }

        ICommand SelectEarTagNumberCommand { get; }
        ICommand SubmitNotificationCommand { get; }
    }
}
