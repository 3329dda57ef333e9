/*
 * Shows a diagnostic list of the local notifications held by the notification manager. On
 * InitializeAsync and on each RefreshListCommand run, the manager first re-initializes its list,
 * and then the view's collection and summary are rebuilt from the manager's current state. The two
 * calls must stay in that order, because LoadListAsync only reads what the manager already holds.
 * IsRedownloading is true while a refresh runs, so the view can show that a reload is in progress.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Taldara.Components;
using Taldara.Components.Exceptions;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.ViewModel;
using IxnoVan.Domain.Interfaces;
using VALMELIN.Utilities;
using Localized = IxnoVan.Localizations.Localized;

namespace IxnoVan.ViewModels
{
    public class DiagnosticLocalNotifListViewModel : ViewModelBase, IDiagnosticLocalNotifListViewModel, IInitializableAsync
    {
        private readonly IDetailFormatter _detailFormatter;
        private readonly IDialog _dialog;
        private readonly IDiagnosticLocalNotifManager _manager;
        /// <summary>
        /// Created once in the constructor and exposed through RefreshListCommand; CanRefreshList
        /// returns true, so the command is never disabled.
        /// </summary>
        private readonly AsyncCommand _refreshListCommand;

        private bool _isRedownloading;

        public DiagnosticLocalNotifListViewModel(IDiagnosticLocalNotifManager manager, IDialog dialog, IDetailFormatter detailFormatter)
        {
            _detailFormatter = detailFormatter ?? throw new ArgumentNullException(nameof(detailFormatter));
            _dialog = dialog ?? throw new ArgumentNullException(nameof(dialog));
            _manager = manager ?? throw new ArgumentNullException(nameof(manager));

            _refreshListCommand = new AsyncCommand(OnRefreshListAsync, CanRefreshList);
        }

        public virtual ICommand RefreshListCommand => _refreshListCommand;

        public virtual ObservableCollection<ILocalNotifModel> LocalNotifList { get; } = new ObservableCollection<ILocalNotifModel>();

        public virtual ILocalNotifSummaryModel SummaryModel { get; private set; } = new LocalNotifSummaryModel();

        public virtual bool IsRedownloading
        {
            get => _isRedownloading;
            set
            {
                // The change notification is raised only when the value actually changes.
                if (_isRedownloading == value)
                {
                    return;
                }

                _isRedownloading = value;
                RaisePropertyChanged(nameof(IsRedownloading));
            }
        }

        public virtual async Task InitializeAsync()
        {
            await InitializeLocalNotifListAsync();
            await LoadListAsync();
        }

        protected virtual async Task LoadListAsync()
        {
            try
            {
                _dialog.HideWaitDialog();

                // The collection is cleared and refilled in place rather than replaced, so the
                // instance returned by LocalNotifList stays the same for its bindings.
                LocalNotifList.Clear();
                // i is pre-incremented inside the text, so numbering starts at 1 and follows the
                // manager's order, for example the third notification ends in (#3).
                var i = 0;
                foreach (var notif in _manager.LocalNotifList)
                {
                    LocalNotifList.Add(new LocalNotifModel(_detailFormatter, notif.NotifyDate, $"{notif.Title}: {notif.Message} (#{++i})"));
                }

                // SummaryModel has a private setter, so the change notification is raised here
                // for bindings to pick up the new summary.
                SummaryModel = new LocalNotifSummaryModel(_manager.TotalNumOfNotif);
                RaisePropertyChanged(nameof(SummaryModel));

                _dialog.HideWaitDialog();

                await Task.FromResult(false);
            }
            catch (Exception ex)
            {
                // Any exception while rebuilding is shown as an alert with its message; items
                // added before the failure stay in the list.
                _dialog.HideWaitDialog();

                await _dialog.ShowAlertDialogAsync(ex.Message, Localized.titleDiagnosticLocalNotifList);
            }
        }

        protected virtual bool CanRefreshList(object arg)
        {
            return true;
        }

        protected virtual async Task OnRefreshListAsync(object arg)
        {
            // The field is set directly and the notification is raised by hand, so IsRedownloading
            // reads true for the whole re-initialize-and-load sequence and false once both steps
            // finish.
            _isRedownloading = true;
            RaisePropertyChanged(nameof(IsRedownloading));

            await InitializeLocalNotifListAsync();
            await LoadListAsync();

            _isRedownloading = false;
            RaisePropertyChanged(nameof(IsRedownloading));
        }

        protected virtual async Task InitializeLocalNotifListAsync()
        {
            try
            {
                _dialog.HideWaitDialog();
                _dialog.ShowWaitDialog(VALMELIN.Localizations.Localized.lblWait);

                await _manager.InitializeLocalNotifListAsync();

                _dialog.HideWaitDialog();
            }
            catch (DomainException ex)
            {
                // Only DomainException is handled here, shown with its own message and short
                // description; other exceptions propagate to InitializeAsync or to the refresh
                // command.
                _dialog.HideWaitDialog();

                await _dialog.ShowAlertDialogAsync(ex.Message, ex.ShortDescription);
            }
        }
    }
}
