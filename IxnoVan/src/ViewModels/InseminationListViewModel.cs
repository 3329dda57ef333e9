/*
 * Shows the inseminations recorded for one animal, identified by ear tag, and keeps that list
 * current. InitializeAsync takes the animal's ear tag and name from the first navigation
 * parameter, passes them to the status service and then loads the items. Handlers subscribed in
 * the constructor reload the list whenever an insemination or mating is updated or deleted. Two
 * commands hand a selected item to the modification handler or to the family-tree navigation.
 * Dispose removes the four subscriptions.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Taldara.Components;
using Taldara.Components.ComponentMessaging;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.Navigation;
using IxnoVan.Domain.Event_Messages;
using IxnoVan.ItemViewModels;
using IxnoVan.Navigation;
using VALMELIN;

namespace IxnoVan.ViewModels
{
    public class InseminationListViewModel : ListViewModelBase<InseminationListItemViewModel>,
        IInitializableAsync<InseminationListNavParam>, IDisposable
    {
        private readonly IInseminationListFamilyTreeNavigation _inseminationListFamilyTreeNavigation;
        private readonly IInseminationListItemViewModelsHandler _inseminationListItemViewModelsHandler;
        private readonly IInseminationListStatus _inseminationListStatus;
        private readonly IInseminationModificationHandler _inseminationModificationHandler;
        private readonly IMessageHub _messageHub;
        private readonly AsyncCommand<InseminationListItemViewModel> _modifyInseminationCommand;
        private readonly AsyncCommand<InseminationListItemViewModel> _bullEartagNumberCommand;
        /// <summary>
        /// Stays true until the subscriptions have been removed, so a second Dispose call does not
        /// unsubscribe again.
        /// </summary>
        private bool _disposeMessageSubscription = true;
        private string _earTagNumber;
        private string _name;

        public InseminationListViewModel(
            INamedNavigation navigator,
            IDialog dialog,
            IMessageHub messageHub,
            IOpenAuthValidationUiHelper openAuthValidationUiHelper,
            IInseminationListItemViewModelsHandler inseminationListItemViewModelsHandler,
            IInseminationListStatus inseminationListStatus,
            IInseminationModificationHandler inseminationModificationHandler,
            IInseminationListFamilyTreeNavigation inseminationListFamilyTreeNavigation)
            : base(navigator, dialog, messageHub, openAuthValidationUiHelper)
        {
            // The four handler dependencies and the message hub throw ArgumentNullException when
            // null; navigator, dialog and the auth helper are passed to the base class without a
            // check here.
            _inseminationListStatus = inseminationListStatus ??
                                      throw new ArgumentNullException(nameof(inseminationListStatus));
            _inseminationModificationHandler = inseminationModificationHandler ??
                                               throw new ArgumentNullException(
                                                   nameof(inseminationModificationHandler));
            _inseminationListFamilyTreeNavigation = inseminationListFamilyTreeNavigation ??
                                                    throw new ArgumentNullException(
                                                        nameof(inseminationListFamilyTreeNavigation));
            _inseminationListItemViewModelsHandler = inseminationListItemViewModelsHandler ??
                                                     throw new ArgumentNullException(
                                                         nameof(inseminationListItemViewModelsHandler));
            _messageHub = messageHub ?? throw new ArgumentNullException(nameof(messageHub));
            // The can-execute predicates given here both return true, so both commands are enabled
            // for any item.
            _modifyInseminationCommand = new AsyncCommand<InseminationListItemViewModel>(OnModifyInseminationAsync,
                CanModifyInsemination);
            _bullEartagNumberCommand =
                new AsyncCommand<InseminationListItemViewModel>(OnFatherLookUpAsync, CanLookupFather);

            // The subscriptions start at construction and last until Dispose. Both insemination
            // messages go to the same handler, which takes a plain object because it only reacts
            // to the message arriving.
            _messageHub.Subscribe<ZoInseminationUpdatedSuccessfully>(OnZoInseminationModifiedAsync);
            _messageHub.Subscribe<ZoInseminationDeletedSuccessFully>(OnZoInseminationModifiedAsync);
            _messageHub.Subscribe<ZoMatingDeletedSuccessfully>(OnSuccessfulZoMatingDeleteAsync);
            _messageHub.Subscribe<ZoMatingUpdatedSuccessfully>(OnSuccessfulZoMatingUpdateAsync);
        }

        public virtual string EarTagNumber
        {
            get => _earTagNumber;
            set
            {
                // Skipping equal values means bindings get a change notification only when the ear
                // tag actually changes.
                if (_earTagNumber == value)
                    return;

                _earTagNumber = value;
                RaisePropertyChanged(nameof(EarTagNumber));
            }
        }

        public virtual string Name
        {
            get => _name;
            set
            {
                if (_name == value)
                    return;

                _name = value;
                RaisePropertyChanged(nameof(Name));
            }
        }

        public virtual async Task InitializeAsync(params InseminationListNavParam[] param)
        {
            // A null array or a null first element returns before anything is set or loaded. Only
            // the first parameter is used.
            if ((param?[0]) == null)
            {
                return;
            }

            EarTagNumber = param[0].AnimalData.EarTagNumber;
            Name = param[0].AnimalData.Name;
            // Passes the ear tag, the name and the foreign-animal flag to the status service
            // before the list is loaded.
            _inseminationListStatus.SetStatus(EarTagNumber, Name, param[0].IsForeignAnimal);

            // The load reads the _earTagNumber field assigned just above, so it must come after
            // that assignment.
            await SetInseminationListAsync();
        }

        public virtual void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the explicit disposing path unsubscribes. The flag turns any later call into a
        /// no-op.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
            {
                return;
            }

            if (!_disposeMessageSubscription)
            {
                return;
            }

            // Each subscription is removed by message type for this instance, matching the four
            // Subscribe calls in the constructor.
            _messageHub.Unsubscribe<ZoInseminationUpdatedSuccessfully>(this);
            _messageHub.Unsubscribe<ZoInseminationDeletedSuccessFully>(this);
            _messageHub.Unsubscribe<ZoMatingDeletedSuccessfully>(this);
            _messageHub.Unsubscribe<ZoMatingUpdatedSuccessfully>(this);

            _disposeMessageSubscription = false;
        }

        public virtual async Task OnZoInseminationModifiedAsync(object arg)
        {
            // The message content is only checked by the guard. Whatever changed, the whole list
            // is fetched again.
            SubscriptionReceiverArgumentGuard.MessageArgNullGuard(arg);
            await SetInseminationListAsync();
        }

        public virtual async Task OnSuccessfulZoMatingDeleteAsync(ZoMatingDeletedSuccessfully arg)
        {
            SubscriptionReceiverArgumentGuard
                .MessageArgNullGuard(arg);
            await SetInseminationListAsync();
        }

        public virtual async Task OnSuccessfulZoMatingUpdateAsync(ZoMatingUpdatedSuccessfully arg)
        {
            SubscriptionReceiverArgumentGuard
                .MessageArgNullGuard(arg);
            await SetInseminationListAsync();
        }


        protected virtual async Task SetInseminationListAsync()
        {
            // A null result from the handler becomes an empty collection, so the list is never
            // null after a load. For example, no records for the ear tag gives an empty list.
            var items = await _inseminationListItemViewModelsHandler.GetItemViewModelsAsync(_earTagNumber)
                        ?? new ObservableCollection<InseminationListItemViewModel>();
            // Builds a new collection instead of changing the bound one, so bindings see the list
            // as replaced.
            EntityListItemViewModelList = new ObservableCollection<InseminationListItemViewModel>(items);

            // Raises a change for all properties, so views bound to the list property refresh
            // against the new collection.
            RaiseAllPropertyChanged();
        }

        public virtual System.Windows.Input.ICommand ModifyInseminationCommand => _modifyInseminationCommand;

        protected virtual bool CanModifyInsemination(InseminationListItemViewModel arg)
        {
            return true;
        }

        protected virtual async Task OnModifyInseminationAsync(InseminationListItemViewModel arg)
        {
            // Only the item's InseminationId reaches the modification handler. The list itself
            // reloads later, when the hub sends the matching success message.
            await _inseminationModificationHandler.ModifyInseminationAsync(arg.InseminationId);
        }

        public virtual System.Windows.Input.ICommand BullEartagNumberCommand => _bullEartagNumberCommand;

        protected virtual bool CanLookupFather(InseminationListItemViewModel arg)
        {
            return true;
        }

        protected virtual async Task OnFatherLookUpAsync(InseminationListItemViewModel arg)
        {
            // The whole selected item goes to the family-tree navigation, which looks up the
            // father from it.
            await _inseminationListFamilyTreeNavigation.LookupFatherAsync(arg);
        }
    }
}
