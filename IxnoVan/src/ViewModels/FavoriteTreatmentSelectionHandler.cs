/*
 * Loads the user's favorite treatments and later lets the user pick one of them from a
 * single-choice list. InitializeFavoriteTreatmentSelections fills FavoriteTreatmentSelections, and
 * SelectFavoriteTreatmentAsync turns that list into picker items. The pick is stored in Selected
 * and SelectedIndex, which are kept between picks so the previous choice shows as checked the next
 * time. Load failures become alert dialogs rather than exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Taldara.Components.Exceptions;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.ListPicker;

using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Localizations;

namespace IxnoVan.ViewModels
{
    public class FavoriteTreatmentSelectionHandler : IFavoriteTreatmentSelectionHandler
	{
        private readonly IDialog _dialog;
		private readonly IAccessValidityAwareHandler _accessValidityAware;
		private readonly ISinglePickerNavigationHandler _singlePicker;
		private readonly ITreatmentFromFavoritesManager _manager;
		/// <summary>
		/// Starts as an empty value rather than null, and is replaced with a new instance on every
		/// pick.
		/// </summary>
		public virtual SelectedFavoriteTreatmentValue Selected { get; set; } = new SelectedFavoriteTreatmentValue();

		public FavoriteTreatmentSelectionHandler(IDialog dialog, IAccessValidityAwareHandler accessValidityAware,
			ISinglePickerNavigationHandler singlePicker, ITreatmentFromFavoritesManager manager)
		{
			_dialog = dialog ?? throw new ArgumentNullException(nameof(dialog));
			_accessValidityAware = accessValidityAware ?? throw new ArgumentNullException(nameof(accessValidityAware));
			_singlePicker = singlePicker ?? throw new ArgumentNullException(nameof(singlePicker));
			_manager = manager ?? throw new ArgumentNullException(nameof(manager));
		}

		public virtual IEnumerable<IFavoriteTreatmentSelection> FavoriteTreatmentSelections { get; set; }
		public virtual int? SelectedIndex { get; set; }

		
		public virtual async Task InitializeFavoriteTreatmentSelections()
		{
			try
			{
				_dialog.HideWaitDialog();
				_dialog.ShowWaitDialog(Localized.msgWaitingGettingTreatmentFavorites);
                // A null result is replaced by an empty list. If the call throws, this assignment
                // is skipped and the earlier list is kept.
                FavoriteTreatmentSelections = await _accessValidityAware.AccessValidityAwareAsync(() => _manager.GetTreatmentFavoritesSelectionAsync() , true)
                    ??
                    new List<IFavoriteTreatmentSelection>();

                _dialog.HideWaitDialog();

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

		public virtual async Task<IFavoriteTreatmentSelectionHandler> SelectFavoriteTreatmentAsync()
		{
			// Each favorite becomes one picker row keyed by its Index, and the row matching
			// SelectedIndex is pre-checked; for example, SelectedIndex 2 checks the favorite whose
			// Index is 2.
			var treatments = FavoriteTreatmentSelections?.Select(treatment => new SimpleSelectableItemViewModel
						{
							IndexValue = treatment.Index,
							MainText = treatment.FavoriteName,
							DetailText = treatment.Description,
							IsSelected =  SelectedIndex != null && treatment.Index == SelectedIndex
						}).ToList();

			if (treatments == null)
				treatments = new List<SimpleSelectableItemViewModel>();

			var picked = await _singlePicker.LetUserPickSingleAsync(treatments, Localized.titleFavoriteList).ConfigureAwait(true);
			// The selection is cleared before the result is examined, so a cancelled picker (null
			// result) leaves nothing selected.
			Selected = new SelectedFavoriteTreatmentValue();
			SelectedIndex = default;
			if (picked != null)
			{
				// Looks the favorite up again by the picked index to get its id. If no favorite
				// has that index, the id falls back to its type's default.
				var favoriteId = FavoriteTreatmentSelections?.FirstOrDefault(ft =>  ft.Index == picked.IndexValue)?.FavoriteId ?? default;
				Selected = new SelectedFavoriteTreatmentValue(favoriteId, picked.MainText);
				SelectedIndex = picked.IndexValue;				
			}
			
			// Returns itself so the caller can read Selected from the result.
			return this;
		}
	}
}
