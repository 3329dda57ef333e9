/*
 * Groups finding detail view models under one numbered heading, with the code, a "code
 * description" label and a selection flag. Changing the flag raises both a dedicated
 * IsSelectedChanged event and the collection's ordinary PropertyChanged, so a listener can watch
 * either one.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace IxnoVan.ViewModels
{
  public class ExtendedFindingGroup : ObservableCollection<FindingDetailViewModel>
  {
    bool _isSelectedExtendedFinding;
    public ObservableCollection<FindingDetailViewModel> ViewModels { get; set; }

    public event PropertyChangedEventHandler IsSelectedChanged;

    public ExtendedFindingGroup (ObservableCollection<FindingDetailViewModel> items, int key, string desc, bool isSelected) : base (items)
    {
      ExtendedFindingCode = key;
      ExtendedFindingValue = String.Format("{0} {1}", key, desc);
      IsSelectedExtendedFinding = isSelected;
      // The base constructor copies the items, so ViewModels keeps the caller's collection as a
      // separate object, and adding to one does not change the other.
      ViewModels = items;
    }

    public int ExtendedFindingCode { get; }

    public string ExtendedFindingValue { get; }

    public bool IsSelectedExtendedFinding {
      get {
        return _isSelectedExtendedFinding;
      }
      set {
        if (_isSelectedExtendedFinding == value) {
          return;
        }
        _isSelectedExtendedFinding = value;
        RaiseIsSelectedChanged();
      }
    }

    /// <summary>
    /// When called from the setter, memberName becomes "IsSelectedExtendedFinding". The setter's
    /// equality check means neither event fires for an unchanged value.
    /// </summary>
    protected void RaiseIsSelectedChanged ([CallerMemberName] string memberName = null)
    {
      IsSelectedChanged?.Invoke(this, new PropertyChangedEventArgs(memberName));
      OnPropertyChanged(new PropertyChangedEventArgs(memberName));
    }
  }
}
