/*
 * Holds a location item's code, text and selection state for binding. The constructor sets the
 * fields directly, so creating an item raises no notification. After that, each setter stores the
 * value and always raises a change notification, even when the new value equals the old one.
 */
using Taldara.Components.XamarinForms.ViewModel;

namespace IxnoVan.ViewModels
{
  public class FindingLocationItemViewModel : ViewModelBase
  {
    int _code;
    string _value;
    bool _isSelected;

    public FindingLocationItemViewModel (int code, string value, bool isSelected)
    {
      _code = code;
      _value = value;
      _isSelected = isSelected;
    }

    public virtual int Code {
      get {
        return _code;
      }
      set {
        _code = value;
        RaisePropertyChanged(nameof(Code));
      }
    }

    public virtual string Value {
      get {
        return _value;
      }
      set {
        _value = value;
        RaisePropertyChanged(nameof(Value));
      }
    }

    public virtual bool IsSelected {
      get {
        return _isSelected;
      }
      set {
        _isSelected = value;
        RaisePropertyChanged(nameof(IsSelected));
      }
    }
  }
}
