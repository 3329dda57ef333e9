/*
 * Bindable count of notifications; TotalNotif raises PropertyChanged only when the new value
 * differs, so setting 0 on a fresh instance notifies nothing.
 */
using Taldara.Components.XamarinForms.ViewModel;

namespace IxnoVan.ViewModels
{
    public class LocalNotifSummaryModel : ViewModelBase, ILocalNotifSummaryModel
    {
        private int _totalNotif;

        public LocalNotifSummaryModel()
        {
        }

        public LocalNotifSummaryModel(int totalNotif) : this()
        {
            TotalNotif = totalNotif;
        }

        public int TotalNotif
        {
            get { return _totalNotif; }
            set
            {
                if (_totalNotif == value)
                    return;

                _totalNotif = value;
                RaisePropertyChanged(nameof(TotalNotif));
            }
        }
    }
}
