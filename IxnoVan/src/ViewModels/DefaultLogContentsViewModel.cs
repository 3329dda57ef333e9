/*
 * Shows the text of one crash log passed in at initialization. Only the first element of the
 * parameter array is read, and LogContents keeps its placeholder when no log is given.
 */
using Taldara.Components;
using Taldara.Components.SystemLog;
using Taldara.Components.XamarinForms.ViewModel;
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public class DefaultLogContentsViewModel : ViewModelBase, IInitializableAsync<CrashLog>
    {
        private string _logContents = "NONE.";
        public string LogContents 
        { 
            get { return _logContents; } 
            set
            {
                _logContents = value;
                RaisePropertyChanged(nameof(LogContents));
            }
        }
        public async Task InitializeAsync(params CrashLog[] param)
        {
            if (param == null || param.Length < 1)
            {
                return;
            }

            LogContents = param[0].LogContents;
        }
    }
}
