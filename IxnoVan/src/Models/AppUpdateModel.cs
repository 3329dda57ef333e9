/*
 * Holds an app version string and an update message as bindable properties; each setter passes its
 * backing field by reference to the inherited Set helper.
 */
using IxnoVan.ViewModels;

namespace IxnoVan.Models
{
    public class AppUpdateModel : ViewModelAbs, IAppUpdateModel
    {
        private string _appVersion;
        private string _updateAppMessage;

        public virtual string AppVersion
        {
            get => _appVersion; 
            set => Set(ref _appVersion, value);
        }
        public virtual string UpdateAppMessage
        {
            get => _updateAppMessage; 
            set => Set(ref _updateAppMessage, value);
        }
    }
}
