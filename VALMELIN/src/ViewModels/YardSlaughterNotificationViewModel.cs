/*
 * Holds the slaughter date and chosen ear tag number and leaves the actions to two injected
 * handlers: the select command and the submit command each hand this view model to its handler,
 * and the submit handler alone decides whether sending is allowed. A new date clears the chosen
 * ear tag through its property setter, and every change of the ear tag re-evaluates the submit
 * command, so the handler is asked again after each date or animal change. The date is limited to
 * the last year up to today.
 */
using System;
using System.Windows.Input;
using Taldara.Components.XamarinForms;

namespace VALMELIN.ViewModels
{
    /// <summary>
    /// Yard slaughter notification page: picking the animal and sending are left to the handlers.
    /// </summary>
    public class YardSlaughterNotificationViewModel : ViewModelBase, IYardSlaughterNotificationViewModel
    {
        private readonly VALMELINAsyncCommand _submitNotificationCommand;
        /// <summary>
        /// Starts at today, the top of the allowed range.
        /// </summary>
        private DateTime _slaughterDate = DateTime.Today;
        private string _selectedEarTagNumber;

        public YardSlaughterNotificationViewModel(IDialog dialog, IYardSlaughterSelectEarTagNumberHandler selectEarTagNumberHandler,
            IYardSlaughterSubmitNotificationHandlers submitNotificationHandlers)
        {
            if (selectEarTagNumberHandler == null) throw new ArgumentNullException(nameof(selectEarTagNumberHandler));
            if (submitNotificationHandlers == null) throw new ArgumentNullException(nameof(submitNotificationHandlers));

            // Both commands hand this view model to the handlers, which work on it through the
            // interface.
            SelectEarTagNumberCommand = new VALMELINAsyncCommand(() => selectEarTagNumberHandler.OnSelectEarTagAsync(this), dialog);
            // Whether sending is allowed is left entirely to the submit handler, asked again each
            // time the command is re-evaluated.
            _submitNotificationCommand = new VALMELINAsyncCommand(() => submitNotificationHandlers.OnSubmitNotificationAsync(this),
                () => submitNotificationHandlers.CanSubmitNotification(this), dialog);
        }

        /// <summary>
        /// The animals on offer depend on the date, so a new date clears the chosen animal.
        /// </summary>
        public virtual DateTime SlaughterDate
        {
            get => _slaughterDate;
            set
            {
                _slaughterDate = value;
                RaisePropertyChanged();
                // Going through the property setter rather than the field also re-evaluates the
                // submit command.
                SelectedEarTagNumber = null;
            }
        }

        public virtual DateTime MaxSlaughterDate => DateTime.Today;

        public virtual DateTime MinSlaughterDate => DateTime.Today.AddYears(-1);

        public virtual string SelectedEarTagNumber
        {
            get => _selectedEarTagNumber;
            set
            {
                _selectedEarTagNumber = value;
                RaisePropertyChanged();
                // Makes the handler's CanSubmitNotification run again for the new animal.
                _submitNotificationCommand.RaiseCanExecuteChanged();
            }
        }

        public virtual ICommand SelectEarTagNumberCommand { get; }

        public virtual ICommand SubmitNotificationCommand => _submitNotificationCommand;
    }
}
