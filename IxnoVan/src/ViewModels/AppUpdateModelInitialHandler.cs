/*
 * Builds the model for the app-update screen. Each Initialize call gets a fresh model from the
 * injected factory. It then fills in the given message and a version label built from the
 * application's version number and build number.
 */
using System;
using Taldara.Components.ApplicationDeployment;
using Taldara.Components.XamarinForms.Navigation;
using IxnoVan.Models;

namespace IxnoVan.ViewModels {
    public class AppUpdateModelInitialHandler : IAppUpdateModelInitialHandler {
        private readonly Func<IAppUpdateModel> _modelFactory;
        private readonly IApplicationDetails _applicationDetails;
        

        public AppUpdateModelInitialHandler(Func<IAppUpdateModel> modelFactory, IApplicationDetails applicationDetails) {
            _modelFactory = modelFactory ?? throw new ArgumentNullException(nameof(modelFactory));
            _applicationDetails = applicationDetails ?? throw new ArgumentNullException(nameof(applicationDetails));
        }

        public virtual IAppUpdateModel Initialize(string message) {
            var model = _modelFactory();

            model.AppVersion = GetAppVersion();
            model.UpdateAppMessage = message;

            return model;
        }

        private string GetAppVersion() {
            // The build number follows the version in parentheses, so version "2.3.1" with build
            // "45" gives "2.3.1 (45)".
            return $"{_applicationDetails.GetVersionNumber()}" + 
                    " (" + _applicationDetails.GetBuildNumber() + ")";
            
        }
    }
}
