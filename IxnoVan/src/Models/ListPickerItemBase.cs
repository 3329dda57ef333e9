/*
 * A selectable picker entry that flags itself as updated whenever its main text or its selection
 * actually changes. Each such flag raises the Updated event and a property change notification, so
 * a containing picker can react to edits on any of its items.
 */
using System;
using Taldara.Components.XamarinForms.ViewModel;

namespace IxnoVan.Models
{
    public class ListPickerItemBase : ViewModelBase, IListPickerItem
    {
        #region Fields

        private string _mainText = string.Empty;
        private bool _isSelected;
        private bool _isUpdated;

        #endregion

        #region Implement Interface : IListPickerItem

        /// <summary>
        /// Raised every time IsUpdated is assigned, including assignments of the same value or of
        /// false.
        /// </summary>
        public event EventHandler Updated;

        #endregion
        #region Properties

        public string MainText
        {
            get => _mainText;
            set
            {
                // An equal value is ignored. A real change raises no MainText notification of its
                // own, only the IsUpdated one and Updated.
                if (value == _mainText)
                {
                    return;
                }
                _mainText = value;
                IsUpdated = true;
            }
        }

        public string DetailText { get; set; }

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                if (value == _isSelected)
                {
                    return;
                }
                _isSelected = value;
                IsUpdated = true;
                // Updated fires before this notification, so Updated handlers already see the new
                // selection.
                RaisePropertyChanged();
            }
        }

        public bool IsUpdated
        {
            get => _isUpdated;
            set
            {
                // There is no equality check here, so resetting the flag to false also raises
                // Updated.
                _isUpdated = value;
                Updated?.Invoke(this, EventArgs.Empty);
                RaisePropertyChanged();
            }
        }

        public int IndexValue { get; set; }
        #endregion
    }
}
