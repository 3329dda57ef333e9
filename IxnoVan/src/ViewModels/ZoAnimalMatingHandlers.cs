/*
 * Holds the handlers that a mating screen of an own animal hands its work to: picking a bull from
 * an action sheet, loading starting values, and saving, changing or deleting a mating. Each load
 * and save goes through IDomainTaskHandler.RunSafeAsync with the localized title of the
 * registration or modification screen. Save, modify and delete share ZoMatingSaveHandler. That
 * base class joins the manager call and the navigation back into one task, so the page is left
 * only after the call has finished without throwing. Only the registration's initialization is
 * also wrapped by the access validity handler.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Taldara.Components.XamarinForms;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Domain.Managers;
using IxnoVan.Localizations;
using Xamarin.Forms;

namespace IxnoVan.ViewModels
{
    /// <summary>
    /// Lets the user pick one of the registry's breeding bulls from an action sheet; cancelling
    /// leaves no bull selected.
    /// </summary>
    public class ZoAnimalMatingBullSelectionHandler : IZoAnimalMatingBullSelectionHandler
    {
        /// <summary>
        /// Null when no bull has been picked, the pick was cancelled or the registry has no bulls;
        /// only SelectBullAsync or a subclass sets it.
        /// </summary>
        public virtual string SelectedBullEarTagNumber { get; protected set; }

        public virtual async Task SelectBullAsync(IInitialZoMatingRegistry registry)
        {
            // Cleared before the sheet opens, so a cancelled pick, or an exception from the sheet,
            // does not leave an earlier bull selected.
            SelectedBullEarTagNumber = null;
            // A null BreedingBulls gives an empty list, and the sheet then shows only the cancel
            // button; the list is built once so that the lookup after the await checks the same
            // bulls that were shown.
            var bulls = registry.BreedingBulls?.ToList() ?? new System.Collections.Generic.List<IBreedingBull>();
            // The sheet returns the text of the tapped button, or the cancel text; the null
            // argument means there is no destructive button.
            var choice = await Application.Current.MainPage.DisplayActionSheet(Localized.titleZoMatingRegistration,
                VALMELIN.Localizations.Localized.btnCancel, null, bulls.Select(BullText).ToArray());
            // The choice is matched back to a bull by its display text, and the first match wins.
            // For example, ear tag "123" with name "Max" shows as "123 Max" and gives "123". The
            // cancel text matches no bull, which leaves null.
            SelectedBullEarTagNumber = bulls.FirstOrDefault(bull => BullText(bull) == choice)?.EarTagNumber;
        }

        /// <summary>
        /// The text shown on the sheet and used by the lookup; a null name interpolates as empty,
        /// giving "123 ".
        /// </summary>
        protected virtual string BullText(IBreedingBull bull) => $"{bull.EarTagNumber} {bull.Name}";
    }

    /// <summary>
    /// Loads the starting values of a mating of an own animal; failures are shown as dialogs.
    /// </summary>
    public class ZoAnimalMatingInitializationHandler : IZoAnimalMatingInitializationHandler
    {
        private readonly IDomainTaskHandler _domainTaskHandler;
        private readonly IAccessValidityAwareHandler _accessValidityAware;
        private readonly IZoMatingRegistryManager _manager;

        /// <summary>
        /// All three dependencies are required; a null throws at construction.
        /// </summary>
        public ZoAnimalMatingInitializationHandler(IDomainTaskHandler domainTaskHandler, IAccessValidityAwareHandler accessValidityAware,
            IZoMatingRegistryManager manager)
        {
            _domainTaskHandler = domainTaskHandler ?? throw new ArgumentNullException(nameof(domainTaskHandler));
            _accessValidityAware = accessValidityAware ?? throw new ArgumentNullException(nameof(accessValidityAware));
            _manager = manager ?? throw new ArgumentNullException(nameof(manager));
        }

        /// <summary>
        /// AccessValidityAwareAsync is called while the arguments are built, so RunSafeAsync gets
        /// the task it returns, not a delegate.
        /// </summary>
        public virtual Task InitializeZoMatingRegistryAsync(IInitialZoMatingRegistry registry)
            => _domainTaskHandler.RunSafeAsync(_accessValidityAware.AccessValidityAwareAsync(() => _manager.InitializeAsync(registry)),
                Localized.titleZoMatingRegistration, string.Empty);
    }

    /// <summary>
    /// Runs a mating save or delete through the task handler; the page goes back once it has
    /// succeeded.
    /// </summary>
    public abstract class ZoMatingSaveHandler<TManager>
    {
        private readonly INavigationExt _navigator;
        private readonly IDomainTaskHandler _domainTaskHandler;
        /// <summary>
        /// Handed to each save delegate; TManager has no constraint.
        /// </summary>
        private readonly TManager _manager;

        protected ZoMatingSaveHandler(INavigationExt navigator, IDomainTaskHandler domainTaskHandler, TManager manager)
        {
            _navigator = navigator;
            _domainTaskHandler = domainTaskHandler;
            _manager = manager;
        }

        /// <summary>
        /// SaveAndGoBackAsync is called here, and its task is what RunSafeAsync receives, so that
        /// handler covers both the save and the navigation.
        /// </summary>
        protected virtual Task SaveAsync(Func<TManager, Task> save, string title)
            => _domainTaskHandler.RunSafeAsync(SaveAndGoBackAsync(save), title, string.Empty);

        /// <summary>
        /// If the save throws, GoBackAsync is not reached and the user stays on the page.
        /// </summary>
        private async Task SaveAndGoBackAsync(Func<TManager, Task> save)
        {
            await save(_manager);
            await _navigator.GoBackAsync();
        }
    }

    /// <summary>
    /// Saves a mating of an own animal, then navigates back.
    /// </summary>
    public class ZoAnimalMatingRegistrationHandler : ZoMatingSaveHandler<IZoMatingRegistryManager>, IZoAnimalMatingRegistrationHandler
    {
        public ZoAnimalMatingRegistrationHandler(INavigationExt navigator, IDomainTaskHandler domainTaskHandler, IZoMatingRegistryManager manager)
            : base(navigator, domainTaskHandler, manager)
        {
        }

        /// <summary>
        /// The lambda captures the registry and hands it to the manager when SaveAndGoBackAsync
        /// runs it.
        /// </summary>
        public virtual Task RegisterZoMatingAsync(IZoMatingRegistry registry)
            => SaveAsync(manager => manager.RegisterZoMatingAsync(registry), Localized.titleZoMatingRegistration);
    }

    /// <summary>
    /// Loads a registered mating into the modification screen.
    /// </summary>
    public class ZoMatingModificationInitialization : IZoMatingModificationInitialization
    {
        private readonly IDomainTaskHandler _domainTaskHandler;
        private readonly IZoMatingModificationManager _manager;

        public ZoMatingModificationInitialization(IDomainTaskHandler domainTaskHandler, IZoMatingModificationManager manager)
        {
            _domainTaskHandler = domainTaskHandler;
            _manager = manager;
        }

        /// <summary>
        /// Unlike the registration's initialization, this passes no access validity wrapper; the
        /// manager gets both the registry and the mating to load.
        /// </summary>
        public virtual Task InitializeZoMatingModificationAsync(IInitialZoMatingRegistry registry, IZoInseminationById zoInseminationById)
            => _domainTaskHandler.RunSafeAsync(_manager.InitializeAsync(registry, zoInseminationById), Localized.titleZoMatingModification, string.Empty);
    }

    /// <summary>
    /// Saves the changes of a mating, then navigates back.
    /// </summary>
    public class ZoMatingModificationHandler : ZoMatingSaveHandler<IZoMatingModificationManager>, IZoMatingModificationHandler
    {
        public ZoMatingModificationHandler(INavigationExt navigator, IDomainTaskHandler domainTaskHandler, IZoMatingModificationManager manager)
            : base(navigator, domainTaskHandler, manager)
        {
        }

        /// <summary>
        /// Runs under the modification title, the same as the deletion.
        /// </summary>
        public virtual Task ModifyZoMatingAsync(IZoMatingRegistry registry)
            => SaveAsync(manager => manager.ModifyZoMatingAsync(registry), Localized.titleZoMatingModification);
    }

    /// <summary>
    /// Deletes the mating loaded by the modification screen, then navigates back.
    /// </summary>
    public class ZoMatingModificationDeletionHandler : ZoMatingSaveHandler<IZoMatingModificationManager>, IZoMatingModificationDeletionHandler
    {
        public ZoMatingModificationDeletionHandler(INavigationExt navigator, IDomainTaskHandler domainTaskHandler, IZoMatingModificationManager manager)
            : base(navigator, domainTaskHandler, manager)
        {
        }

        /// <summary>
        /// Passes no registry; the manager call takes no arguments.
        /// </summary>
        public virtual Task DeleteZoMatingAsync() => SaveAsync(manager => manager.DeleteZoMatingAsync(), Localized.titleZoMatingModification);
    }
}
