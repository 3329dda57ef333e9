/*
 * Holds one finding detail's numeric code, display text and selection state for binding. Each
 * setter ignores a value equal to the current one. Otherwise it stores the value and raises a
 * change notification under that property's name, so setting the same value again produces no
 * notification.
 */
using Taldara.Components.XamarinForms.ViewModel;
using Xamarin.Forms;

namespace IxnoVan.ViewModels
{
  public class FindingDetailViewModel : ViewModelBase
  {
    int _findingDetailCode;
    string _findingDetailValue;
    bool _isSelectedFindingDetail;
    public virtual int FindingDetailCode {
      get {
        return _findingDetailCode;
      }
      set {
        if (_findingDetailCode == value) {
          return;
        }
        _findingDetailCode = value;
        RaisePropertyChanged(nameof(FindingDetailCode));
      }
    }

    public virtual string FindingDetailValue {
      get {
        return _findingDetailValue;
      }
      set {
        // Strings are compared by value here, so assigning an equal string raises nothing.
        if (_findingDetailValue == value) {
          return;
        }
        _findingDetailValue = value;
        RaisePropertyChanged(nameof(FindingDetailValue));
      }
    }

    public virtual bool IsSelectedFindingDetail {
      get {
        return _isSelectedFindingDetail;
      }
      set {
        if (_isSelectedFindingDetail == value) {
          return;
        }
        _isSelectedFindingDetail = value;
        RaisePropertyChanged(nameof(IsSelectedFindingDetail));
      }
    }
  }
}
