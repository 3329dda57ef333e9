using System;
using System.Threading.Tasks;
using System.Windows.Input;
using VALMELIN.AnimalTracing;
using VALMELIN.Domain.DataObjects;
using VALMELIN.Navigation;
using VALMELIN.Utilities;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.Navigation;
using Taldara.Components.XamarinForms.ViewModel;

namespace VALMELIN.ViewModels
{
    /// <summary>
    /// List row for one animal; it implements the sort interfaces so lists can order rows by
    /// number, name or birth date.
    /// </summary>
    public class AnimalListItemViewModel : EntityListItemViewModelBase<AnimalData>, ICollectionSortByMainNumber, ICollectionSortByName, ICollectionSortByBirthDate
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="navigator">The page navigator.</param>
        /// <param name="dialog">Dialog object.</param>
        public AnimalListItemViewModel(INamedNavigation navigator, IDialog dialog, IDetailFormatter detailFormatter)
        {
            if (navigator == null)
            {
                throw new ArgumentNullException("navigator");
            }

            if (dialog == null)
            {
                throw new ArgumentNullException("dialog");
            }

            if (detailFormatter == null)
            {
                throw new ArgumentNullException("detailFormatter");
            }

            _detailFormatter = detailFormatter;
            _navigator = navigator;
            _dialog = dialog;
            // Unlike the history row, this command gets the dialog, handing it to VALMELINAsyncCommand.
            _tapCommand = new VALMELINAsyncCommand(
                OnTappedAsync,
                obj => true,
                dialog);
        }

        /// <summary>
        /// Gets the ear tag number of the animal.
        /// </summary>
        public virtual string EarTagNumber
        {
            get { return Entity.EarTagNumber; }
        }

        /// <summary>
        /// Gets the name of the animal.
        /// </summary>
        public virtual string Name
        {
            get { return Entity.Name; }
        }

        /// <summary>
        /// Gets the birth date of the animal.
        /// </summary>
        public virtual DateTime? BirthDate
        {
            get { return Entity.BirthDate; }
        }

        /// <summary>
        /// Gets the state of the cattle history.
        /// </summary>
        public virtual CattleHistoryState CattleHistoryState
        {
            // The stored number is cast without a range check, so an unknown value passes through
            // as an undefined enum value.
            get { return (CattleHistoryState)Entity.CattleHistoryState; }
        }

        /// <summary>
        /// Gets the tap command.
        /// </summary>
        public virtual ICommand TapCommand
        {
            get { return _tapCommand; }
        }

        /// <summary>
        /// Go to the animal details page.
        /// </summary>
        protected virtual async Task OnTappedAsync(object obj)
        {
            // An empty text shows the wait indicator without a message while the detail page
            // opens.
            _dialog.ShowWaitDialog("");
            await _navigator.GoToAsync(
                PageNames.AnimalDetail,
                Entity);
            // The hide runs only after navigation completes; if GoToAsync throws, it is skipped
            // here.
            _dialog.HideWaitDialog();
        }

        private readonly IDetailFormatter _detailFormatter;

        /// <summary>
        /// Gets the info details.
        /// </summary>
        public string InfoDetails
        {
            // Recomputed on every read, so it always reflects the current entity and formatter.
            get { 
                    return GetInfoDetails();
                }
        }

        /// <summary>
        /// Gets the property info details.
        /// </summary>
        /// <returns>Info details.</returns>
        private string GetInfoDetails()
        {
            return DetailFormatterUtility.FormatInfoDetails(Entity, _detailFormatter);
        }

        /// <summary>
        /// Gets the notification detail text.
        /// </summary>
        /// <param name="date">The notification date.</param>
        /// <param name="notificationLabel">The abbreviated notification label.</param>
        /// <returns>The notification detail text.</returns>
        private string GetNotificationDetailText(DateTime? date, string notificationLabel)
        {
            // A missing date gives an empty string so the part can be dropped from the joined
            // text.
            if (!date.HasValue)
            {
                return string.Empty;
            }

            // Only the first character of the label is used, so the label must not be empty; a
            // label "Arrival" gives "A: " followed by the short date.
            return string.Format("{0}: {1}", notificationLabel[0], _detailFormatter.GetShortDateString(date));
        }

        /// <summary>
        /// Gets the gender char.
        /// </summary>
        /// <param name="genderVal">Gender value.</param>
        /// <returns>Gender first character.</returns>
        private string GetGenderChar(int? genderVal)
        {
            // Keeps only the first character of the formatted gender; an empty gender text would
            // throw here.
            return genderVal.HasValue ? _detailFormatter.GetGender((Gender)genderVal.Value)[0].ToString() : string.Empty;
        }

        /// <summary>
        /// The page navigator.
        /// </summary>
        private readonly INamedNavigation _navigator;


        /// <summary>
        /// The dialog.
        /// </summary>
        private readonly IDialog _dialog;

        /// <summary>
        /// The tap command.
        /// </summary>
        private VALMELINAsyncCommand _tapCommand;

    }
}
