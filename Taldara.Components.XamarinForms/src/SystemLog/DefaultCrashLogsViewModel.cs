/*
 * Loads the crash logs from ISystemLog during InitializeAsync and exposes them to the bound list.
 * The CrashLogs setter notifies the view and re-evaluates DeleteAllCommand, so the delete-all
 * button follows the list's state. Deleting awaits the user's answer to a confirm dialog before it
 * clears the store and the list.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Taldara.Components.SystemLog;
using Taldara.Components.XamarinForms.Navigation;
using Taldara.Components.XamarinForms.ViewModel;

namespace Taldara.Components.XamarinForms.SystemLog
{
    /// <summary>
    /// Lists the crash logs, opens one ("Page-LogContents") on tap and deletes all of them after
    /// confirmation.
    /// </summary>
    public class DefaultCrashLogsViewModel : ViewModelBase, IInitializableAsync
    {
        readonly INamedNavigation _navigator;
        readonly ISystemLog _systemLog;
        readonly IDialog _dialog;
        /// <summary>
        /// Null before InitializeAsync has run and after a deletion.
        /// </summary>
        CrashLog[] _crashLogs;

        public DefaultCrashLogsViewModel(INamedNavigation navigator, ISystemLog systemLog, IDialog dialog)
        {
            _navigator = navigator ?? throw new ArgumentNullException(nameof(navigator));
            _systemLog = systemLog ?? throw new ArgumentNullException(nameof(systemLog));
            _dialog = dialog ?? throw new ArgumentNullException(nameof(dialog));

            // A tap whose item is not a CrashLog does nothing; a CrashLog is handed to the
            // navigation as its parameter.
            ItemTappedCommand = new AsyncCommand(async obj =>
            {
                if (obj is CrashLog crashLog) await _navigator.GoToAsync("Page-LogContents", crashLog);
            });
            // Enabled only while at least one log is loaded; a null or empty array disables it.
            DeleteAllCommand = new AsyncCommand(DeleteAllAsync, _ => _crashLogs != null && _crashLogs.Length != 0);
        }

        public CrashLog[] CrashLogs
        {
            get => _crashLogs;
            private set
            {
                _crashLogs = value;
                RaisePropertyChanged();
                // Without this, the bound button would keep its old enabled state after loading or
                // deleting.
                DeleteAllCommand.RaiseCanExecuteChanged();
            }
        }

        public ICommand ItemTappedCommand { get; }

        public AsyncCommand DeleteAllCommand { get; }

        public async Task InitializeAsync()
        {
            CrashLogs = await _systemLog.GetCrashLogsAsync();
        }

        async Task DeleteAllAsync()
        {
            // Turns the callback-based confirm dialog into an awaitable answer: the dialog's
            // Action<bool> completes the task with true for OK and false for Cancel.
            var confirmed = new TaskCompletionSource<bool>();
            _dialog.ShowConfirmDialog("Confirm to delete all", "System Logs", "Cancel", "OK", confirmed.SetResult);
            if (!await confirmed.Task) return;

            await _systemLog.DeleteCrashLogsAsync();
            // Setting null empties the bound list and disables DeleteAllCommand.
            CrashLogs = null;
        }
    }
}
