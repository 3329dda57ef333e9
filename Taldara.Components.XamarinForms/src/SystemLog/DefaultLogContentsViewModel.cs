/*
 * Holds one crash log's text for display; it shows "NONE." until InitializeAsync receives a log.
 */
using System.Threading.Tasks;
using Taldara.Components.SystemLog;
using Taldara.Components.XamarinForms.ViewModel;

namespace Taldara.Components.XamarinForms.SystemLog
{
    /// <summary>
    /// Shows the text of the crash log that it is initialized with.
    /// </summary>
    public class DefaultLogContentsViewModel : ViewModelBase, IInitializableAsync<CrashLog>
    {
        string _logContents = "NONE.";

        public string LogContents
        {
            get => _logContents;
            set
            {
                _logContents = value;
                RaisePropertyChanged();
            }
        }

        public async Task InitializeAsync(params CrashLog[] param)
        {
            // Only the first log is used; a null or empty array leaves the placeholder text in
            // place.
            if (param != null && param.Length > 0) LogContents = param[0].LogContents;
        }
    }
}
