using System;
using System.Threading.Tasks;
using System.Windows.Input;
using VALMELIN.AnimalTracing;
using VALMELIN.Domain.DataObjects;
using VALMELIN.Localizations;
using VALMELIN.Navigation;
using VALMELIN.Utilities;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.Navigation;
using Taldara.Components.XamarinForms.ViewModel;

namespace VALMELIN.ViewModels
{
    /// <summary>
    /// List row for one stay of an animal at a holding; every property reads the entity set through
    /// SetEntity, so none may be read before that call.
    /// </summary>
    public class AnimalHistoryListItemViewModel
        : EntityListItemViewModelBase<AnimalStayData>
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="navigator">The page navigator.</param>
        /// <param name="dialog">Dialog object.</param>
        public AnimalHistoryListItemViewModel(
            INamedNavigation navigator,
            IDialog dialog,
            IDetailFormatter detailFormatter)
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
            // The command can always run and gets no dialog, so a failed navigation here shows no
            // wait or error dialog of its own.
            _tapCommand = new VALMELINAsyncCommand(
                OnTappedAsync,
                obj => true,
                null);
        }

        /// <summary>
        /// Gets the animal VALMELIN Number.
        /// </summary>
        public string VALMELINNumberStay
        {
            get { return Entity.VALMELINNumberStay.ToString(); }
        }

        /// <summary>
        /// Gets the arrival date of the animal.
        /// </summary>
        public string ArrivalDate
        {
            // Fixed day-first pattern, independent of the device culture; 5 March 2021 gives
            // "05.03.2021".
            get { return Entity.ArrivalDate.ToString("dd.MM.yyyy"); }
        }

        /// <summary>
        /// Gets the arrival notification type of the animal.
        /// </summary>
        public string ArrivalNotificationType
        {
            // The stored number is cast straight to the enum with no range check, unlike the
            // leaving type below.
            get { return LocalizationUtil.GetCattleNotificationTranslation((CattleNotificationType)Entity.ArrivalNotificationType); }
        }

        /// <summary>
        /// Gets the leaving date of the animal.
        /// </summary>
        public string LeavingDate
        {
            get
            {
                // A stay without a leaving date is still ongoing; null lets the view leave the
                // field empty instead of showing a placeholder date.
                if (Entity.LeavingDate == null)
                {
                    return null;
                }
                else {
                    return Entity.LeavingDate.Value.ToString("dd.MM.yyyy");
                }

            }
        }

        /// <summary>
        /// Gets the leaving notification type of the animal.
        /// </summary>
        public string LeavingNotificationType
        {
            get {
                // Both a missing value and a number outside CattleNotificationType give null, so
                // an unknown code shows nothing instead of reaching the translation.
                if (Entity.LeavingNotificationType == null)
                {
                    return null;
                }

                if (!Enum.IsDefined(typeof(CattleNotificationType), Entity.LeavingNotificationType))
                {
                    return null;
                }

                return LocalizationUtil.GetCattleNotificationTranslation((CattleNotificationType)Entity.LeavingNotificationType);
            }
        }

        /// <summary>
        /// Gets the name of the animal husbandry.
        /// </summary>
        public string AnimalAddress
        {
            get { return Entity.AnimalHusbandryName; }
        }

        /// <summary>
        /// Gets the tap command.
        /// </summary>
        public ICommand TapCommand
        {
            get { return _tapCommand; }
        }

        /// <summary>
        /// Go to the stay details page.
        /// </summary>
        private async Task OnTappedAsync(object obj)
        {
            // The whole stay entity is passed as the navigation parameter, so the detail page
            // works on the same object this row shows.
            await _navigator.GoToAsync(
                PageNames.AnimalHistoryDetail,
                Entity);
        }


        #region Private Members
        private readonly IDetailFormatter _detailFormatter;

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

        #endregion
    }
}
