/*
 * Exposes a fixed membership logo image name for binding, and a Dispose that only sets a flag and
 * returns early when called again.
 */
using Taldara.Components.XamarinForms.ViewModel;
using IxnoVan.Common;
using System;

namespace IxnoVan.ViewModels
{
    public class InformationViewModel : ViewModelBase, IDisposable 
    {
        private bool _dispose;
        public InformationViewModel()
        {
        }

        public virtual string MembershipLogoImageName => "Logo_1_3_9.png";

        public void Dispose()
        {
            if (_dispose)
            {
                return;
            }

            _dispose = true;
        }
    }
}
