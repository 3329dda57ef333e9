/*
 * Lists stored crash logs and lets the user open one or delete them all. InitializeAsync loads the
 * logs from the system log into CrashLogs. Tapping an item navigates to the log contents page with
 * that log as the parameter. Deleting asks for confirmation, then clears the stored logs and sets
 * CrashLogs to null, which the delete command's can-execute check treats the same as an empty
 * list.
 */
using Taldara.Components;
using Taldara.Components.SystemLog;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.Navigation;
using Taldara.Components.XamarinForms.ViewModel;
using IxnoVan.Navigation;
using System;
using System.Threading.Tasks;
using System.Windows.Input;

namespace IxnoVan.ViewModels
{
    public class DefaultCrashLogsViewModel : ViewModelBase, IInitializableAsync
    {
        private readonly ISystemLog _systemLog;
        private readonly INamedNavigation _navigator;
        private readonly IDialog _valmelinDialog;
        private CrashLog[] _crashLogs;
        private CrashLog _selectedItem;

        public CrashLog[] CrashLogs
        {
            get => _crashLogs;
            private set
            {
                _crashLogs = value;
                RaisePropertyChanged(nameof(CrashLogs));
            }
        }
        public CrashLog SelectedItem
        {
            get => _selectedItem;
            set
            {
               _selectedItem = value;
               RaisePropertyChanged(nameof(SelectedItem));
            }
        }

        public ICommand ItemTappedCommand { get; }
        private async Task ExecuteItemTappedCommand(object obj)
        {
            // A tap that delivers anything other than a CrashLog is ignored.
            if (!(obj is CrashLog crashLogObj))
            {
                return;
            }

            await _navigator.GoToAsync<CrashLog>("Page-LogContents", crashLogObj);
        }

        public ICommand DeleteAllCommand { get; }
        private async Task ExecuteDeleteAllCommandAsync(object obj)
        {
            // The dialog reports its answer through a callback. The TaskCompletionSource turns
            // that callback into an awaitable result, so the method stays suspended until the user
            // answers.
            var dialogResultTask = new TaskCompletionSource<bool>();
            _valmelinDialog.ShowConfirmDialog("Confirm to delete all", "System Logs", "Cancel", "OK", response => dialogResultTask.SetResult(response));

            var userConfirmed = await dialogResultTask.Task;
            if (!userConfirmed)
            {
                return;
            }

            await _systemLog.DeleteCrashLogsAsync();
            CrashLogs = null;
        }

        public DefaultCrashLogsViewModel(INamedNavigation navigator, ISystemLog systemLog, IDialog valmelinDialog)
        {
            _navigator = navigator ?? throw new ArgumentNullException(nameof(navigator));
            _systemLog = systemLog ?? throw new ArgumentNullException(nameof(systemLog));
            _valmelinDialog = valmelinDialog ?? throw new ArgumentNullException(nameof(valmelinDialog));

            ItemTappedCommand = new AsyncCommand(ExecuteItemTappedCommand);
            // Delete is offered only while at least one log is loaded: null or a zero-length array
            // makes can-execute false.
            DeleteAllCommand = new AsyncCommand(ExecuteDeleteAllCommandAsync, (object obj) => _crashLogs != null && _crashLogs.Length != 0);
        }

        public async Task InitializeAsync()
        {
            CrashLogs = await _systemLog.GetCrashLogsAsync();
        }
    }
}
