/*
 * Lets the user pick a breeding organization from their animal husbandry memberships and saves the
 * choice to a setting. InitializeBreedingOrganizationSelectionAsync must run first. It loads the
 * memberships behind a wait dialog and seeds the selection from the saved setting, or from the
 * only membership when there is exactly one. SelectBreedingOrganizationAsync then offers those
 * memberships plus a trailing blank entry in a single-choice picker. PersistSelectionAsync writes
 * the chosen id back to the setting.
 */
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.ListPicker;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Managers;
using IxnoVan.User_Settings;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using VALMELIN.Localizations;
using VALMELIN.ViewModels;

namespace IxnoVan.ViewModels
{
    public class BreedingOrganizationSelection : IBreedingOrganizationSelection
    {
        /// <summary>
        /// Index value of the blank picker entry added by GetBreedingOrganizationViewModels.
        /// Picking that entry clears the selection instead of storing an id.
        /// </summary>
        private const int EmptySelectionIndexValue = -1;
        private readonly IDialog _dialog;
        private readonly ISinglePickerNavigationHandler _singlePickerNavigationHandler;
        private readonly IBirthBreedingOrganizationSetting _setting;
        private readonly IGetAnimalHusbandryMembershipsManager _getAnimalHusbandryMembershipsManager;

        public BreedingOrganizationSelection(IDialog dialog, ISinglePickerNavigationHandler singlePickerNavigationHandler, IBirthBreedingOrganizationSetting setting, IGetAnimalHusbandryMembershipsManager getAnimalHusbandryMembershipsManager)
        {
            _dialog = dialog;
            _singlePickerNavigationHandler = singlePickerNavigationHandler;
            _setting = setting;
            _getAnimalHusbandryMembershipsManager = getAnimalHusbandryMembershipsManager;
        }

        /// <summary>
        /// Replaced by InitializeBreedingOrganizationSelectionAsync, and its Items are the source
        /// of the picker entries.
        /// </summary>
        protected virtual AnimalHusbandryMemberships AnimalHusbandryMemberships { get; set; } = new AnimalHusbandryMemberships();

        public virtual int? SelectedBreedingOrganization { get; protected set; }

        public virtual string SelectedBreedingOrganizationName { get; protected set; }

        public virtual bool HasBreedingOrganizationMembership { get; set; }

        public virtual async Task<IBreedingOrganizationSelection> SelectBreedingOrganizationAsync()
        {
            var selectedBreedingOrg = await _singlePickerNavigationHandler.LetUserPickSingleAsync(GetBreedingOrganizationViewModels().ToList(), Localized.titleBreedingOrganisationPickerHead);

            // A cancelled pick, or a returned item that is not marked selected, leaves the
            // previous id and name unchanged.
            if (selectedBreedingOrg == null || !selectedBreedingOrg.IsSelected)
            {
                return this;
            }

            // Example: picking an organization with PrgId 7 stores 7 and its description. Picking
            // the blank entry (-1) stores null and an empty name.
            if (selectedBreedingOrg.IndexValue != EmptySelectionIndexValue)
            {
                SelectedBreedingOrganization = selectedBreedingOrg.IndexValue;
                SelectedBreedingOrganizationName = selectedBreedingOrg.MainText;
            }
            else
            {
                SelectedBreedingOrganization = null;
                SelectedBreedingOrganizationName = string.Empty;
            }

            return this;
        }

        public virtual async Task PersistSelectionAsync()
        {
            // Only a real id is written, so after the user picks the blank entry the setting keeps
            // its earlier value.
            if (SelectedBreedingOrganization.HasValue)
            {
                _setting.BreedingOrganization = SelectedBreedingOrganization.Value;
            }

            await Task.CompletedTask;
        }

        public virtual async Task InitializeBreedingOrganizationSelectionAsync()
        {
            // Closes any wait dialog that is already open before showing a new one.
            _dialog.HideWaitDialog();
            _dialog.ShowWaitDialog(string.Empty);

            AnimalHusbandryMemberships = await _getAnimalHusbandryMembershipsManager.GetAsync();

            // Seeds the selection from the saved setting through the memberships' own lookup,
            // together with that organization's description.
            SelectedBreedingOrganization = AnimalHusbandryMemberships.Find(_setting.BreedingOrganization);
            SelectedBreedingOrganizationName = AnimalHusbandryMemberships.GetBreedingOrganizationDescription(SelectedBreedingOrganization);
            HasBreedingOrganizationMembership = AnimalHusbandryMemberships.HasBreedingOrganizationMembership;

            // With exactly one membership, that organization replaces whatever the saved setting
            // produced. HasBreedingOrganizationMembership keeps the value read above.
            if (AnimalHusbandryMemberships.Items.Count() == 1)
            {
                SelectedBreedingOrganization = AnimalHusbandryMemberships.FirstBreedingOrganisationId;
                SelectedBreedingOrganizationName = AnimalHusbandryMemberships.FirstBreedingOrganisationDesc;
            }

            _dialog.HideWaitDialog();
        }

        /// <summary>
        /// Builds one entry per membership, keyed by PrgId, and marks the entry whose PrgId equals
        /// the current selection. The blank entry is appended last, so it always appears at the end
        /// of the picker.
        /// </summary>
        protected virtual IEnumerable<SimpleSelectableItemViewModel> GetBreedingOrganizationViewModels()
        {
            var list = AnimalHusbandryMemberships.Items.Select(membershipItem => new SimpleSelectableItemViewModel
            {
                IndexValue = membershipItem.PrgId,
                MainText = membershipItem.BreedingOrganizationDesc,
                IsSelected = membershipItem.PrgId == SelectedBreedingOrganization
            }).ToList();

            // The blank entry is never preselected, even when no organization is selected.
            list.Add(new SimpleSelectableItemViewModel { IndexValue = EmptySelectionIndexValue, MainText = string.Empty, DetailText = ".", IsSelected = false });

            return list;
        }
    }
}
