/*
 * Saves a treatment built from a favorite, with a wait dialog during the save and a toast
 * afterwards, and then navigates back. The save goes through the access-validity wrapper. A domain
 * error shows its own message and any other error shows a generic one, both under the same title.
 * In either failure case no navigation happens.
 */
using System;
using System.Threading.Tasks;

using Taldara.Components.Exceptions;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.Navigation;

using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Localizations;

namespace IxnoVan.ViewModels
{
    public class SaveTreatmentFromFavoritesHandler : ISaveTreatmentFromFavoritesHandler
	{
        private readonly IDialog _dialog;
		private readonly IAccessValidityAwareHandler _accessValidityAware;
		private readonly INamedNavigation _navigator;
		private readonly ITreatmentFromFavoritesManager _manager;

        public SaveTreatmentFromFavoritesHandler(IDialog dialog, IAccessValidityAwareHandler accessValidityAware, INamedNavigation navigator,
            ITreatmentFromFavoritesManager manager)
		{
			_dialog= dialog ?? throw new ArgumentNullException(nameof(dialog));
			_accessValidityAware = accessValidityAware ?? throw new ArgumentNullException(nameof(accessValidityAware));
			_navigator = navigator ?? throw new ArgumentNullException(nameof(navigator));
			_manager = manager ?? throw new ArgumentNullException(nameof(manager));
		}

		public virtual async Task SaveTreatmentFromFavoritesAsync(ITreatmentFromFavorites treatmentFromFavorites)
		{
			try
			{
				_dialog.HideWaitDialog();
				_dialog.ShowWaitDialog(Localized.msgSavingTreatmentFromFavorites);

				// The argument is handed to the manager as given, and nothing about it is checked
				// here.
				await _accessValidityAware.AccessValidityAwareAsync(() => _manager.SaveTreatmentFromFavoritesAsync(treatmentFromFavorites), true);
				_dialog.HideWaitDialog();

				_dialog.ShowToast(Localized.msgToastTreatmentFromFavoritesIsSaved);
				_dialog.HideWaitDialog();

				// Reached only when the save completed without throwing.
				await _navigator.GoBackAsync();

			}
			catch (DomainException domainEx)
			{
				_dialog.HideWaitDialog();
				await _dialog.ShowAlertDialogAsync(domainEx.Message, Localized.titleTreatmentFromFavorites);
			}
			catch (Exception)
			{
				_dialog.HideWaitDialog();
				await _dialog.ShowAlertDialogAsync(VALMELIN.Localizations.Localized.msgUnknownError, Localized.titleTreatmentFromFavorites);
			}
		}
    }
}
