/*
 * Contract of the yard slaughter page plus two handler interfaces that receive the page's view
 * model: one picks an ear tag number, the other sends the notification and decides when sending is
 * allowed, so the view model itself holds no selection or submit logic.
 */
using System;
using System.Windows.Input;

namespace VALMELIN.ViewModels
{
    /// <summary>
    /// Slaughter of an own animal on the holding: the date and the animal's ear tag number.
    /// </summary>
    public interface IYardSlaughterNotificationViewModel
    {
        DateTime SlaughterDate { get; set; }

        DateTime MaxSlaughterDate { get; }

        DateTime MinSlaughterDate { get; }

        string SelectedEarTagNumber { get; set; }

        ICommand SelectEarTagNumberCommand { get; }

        ICommand SubmitNotificationCommand { get; }
    }

    public interface IYardSlaughterSelectEarTagNumberHandler
    {
        System.Threading.Tasks.Task OnSelectEarTagAsync(IYardSlaughterNotificationViewModel viewModel);
    }

    public interface IYardSlaughterSubmitNotificationHandlers
    {
        System.Threading.Tasks.Task OnSubmitNotificationAsync(IYardSlaughterNotificationViewModel viewModel);

        bool CanSubmitNotification(IYardSlaughterNotificationViewModel viewModel);
    }
}
