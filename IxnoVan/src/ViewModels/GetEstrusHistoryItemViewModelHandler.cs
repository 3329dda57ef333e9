/*
 * Builds the rows of one animal's estrus history for display. For an ear tag number it fetches the
 * history through the access-validity wrapper while a wait dialog is shown. A row for the last
 * calving date goes first when that date is known, followed by one row per recorded event in
 * ascending event-date order. Exceptions are caught and reported as alerts, and the caller
 * receives the rows built up to that point.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Taldara.Components.Exceptions;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.Navigation;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using IxnoVan.ItemViewModels;
using VALMELIN.Utilities;
using Localized = IxnoVan.Localizations.Localized;
using LocalizedVALMELIN = VALMELIN.Localizations.Localized;

namespace IxnoVan.ViewModels
{
    /// <summary>
    /// Handler for interpreting the estrus history.
    /// </summary>
    public class GetEstrusHistoryItemViewModelHandler : IGetEstrusHistoryItemViewModelHandler
    {
        private readonly INamedNavigation _navigator;
        private readonly IDialog _dialog;
        private readonly IAccessValidityAwareHandler _accessValidityAwareHandler;
        private readonly IDetailFormatter _detailFormatter;
        private readonly IEstrusHistoryManager _manager;

        public GetEstrusHistoryItemViewModelHandler(INamedNavigation navigator, IDialog dialog,
            IAccessValidityAwareHandler accessValidityAwareHandler, IDetailFormatter detailFormatter, IEstrusHistoryManager manager)
        {
            _navigator = navigator ?? throw new ArgumentNullException(nameof(navigator));
            _dialog = dialog ?? throw new ArgumentNullException(nameof(dialog));
            _manager = manager ?? throw new ArgumentNullException(nameof(manager));
            _detailFormatter = detailFormatter ?? throw new ArgumentNullException(nameof(detailFormatter));
            _accessValidityAwareHandler = accessValidityAwareHandler ?? throw new ArgumentNullException(nameof(accessValidityAwareHandler));
        }

        public virtual async Task<IEnumerable<EstrusHistoryItemViewModel>> GetEstrusHistoryItemViewModelAsync(string earTagNumber)
        {
            var itemViewModels = new List<EstrusHistoryItemViewModel>();
            try
            {
                _dialog.HideWaitDialog();
                _dialog.ShowWaitDialog(Localized.msgGettingEstrusHistoryMessage);

                // A DomainException or any other exception from this call jumps to the catch
                // blocks while itemViewModels is still empty.
                var result = await _accessValidityAwareHandler.AccessValidityAwareAsync(() => _manager.GetEstrusHistory(earTagNumber), true);

                // The calving row is added before the sorted events, so it comes first whatever
                // its date is.
                if (result.LastCalvingDate is not null)
                {
                    var itemViewModel = ItemViewModelFactory();
                    itemViewModel.SetEntity(InitialEstrusNotificationEvent(result.LastCalvingDate.Value));
                    itemViewModels.Add(itemViewModel);
                }

                // OrderBy is stable, so events with equal dates keep the order in which the
                // history returned them.
                var orderedResults = result.Events.OrderBy(e => e.EventDate);
                foreach (var data in orderedResults)
                {
                    var itemViewModel = ItemViewModelFactory();
                    itemViewModel.SetEntity(data);
                    itemViewModels.Add(itemViewModel);
                }

                _dialog.HideWaitDialog();
            }
            catch (DomainException ex)
            {
                _dialog.HideWaitDialog();

                // Domain errors show their own message; any other exception shows a generic
                // unknown-error text under the same title, and its details are discarded.
                await _dialog.ShowAlertDialogAsync(ex.Message, LocalizedVALMELIN.titleRegisterEstrusInseminationHead);
            }
            catch (Exception ex)
            {
                _ = ex;
                _dialog.HideWaitDialog();

                await _dialog.ShowAlertDialogAsync(LocalizedVALMELIN.msgUnknownError, LocalizedVALMELIN.titleRegisterEstrusInseminationHead);
            }

            // After a failure this is empty, or it holds the rows added before the exception.
            return itemViewModels.AsEnumerable();
        }

        /// <summary>
        /// Wraps the calving date as an event so the same item view model can show it; its
        /// notification-type text is the last-calving label, and the other texts are empty with
        /// default values.
        /// </summary>
        private static EstrusNotificationEvent InitialEstrusNotificationEvent(DateTime lastCalvingDate)
        {
            return new EstrusNotificationEvent
            {
                EstrusCategory = new LocalizedListItem
                {
                    ItemText = string.Empty,
                    ItemValue = default
                },
                NotificationType = new LocalizedListItem
                {
                    ItemText = Localized.lblLastCalvingDate,
                    ItemValue = default
                },
                EventDate = lastCalvingDate,
                BullName = string.Empty,
                DaysSincePreviousEstrus = -1,
                PregnancyState = new LocalizedListItem
                {
                    ItemText = string.Empty,
                    ItemValue = default
                },
                NotificationId = default
            };
        }

        /// <summary>
        /// Each row gets its own view model, which shares the handler's navigator and formatter.
        /// </summary>
        private EstrusHistoryItemViewModel ItemViewModelFactory()
        {
            return new EstrusHistoryItemViewModel(_navigator, _detailFormatter);
        }
    }
}
