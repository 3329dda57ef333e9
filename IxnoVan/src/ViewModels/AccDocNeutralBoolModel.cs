/*
 * Keeps two flags for data binding that hold opposite values once either is set to a new value.
 * Each setter stores its value, raises its own change notification and then sets the other flag to
 * the inverse, so a single assignment can raise notifications for both.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace IxnoVan.ViewModels
{
    public class AccDocNeutralBoolModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Both flags start false, so they hold the same value until a setter first changes one of
        /// them.
        /// </summary>
        private bool _isPositive;
        private bool _isNegative;

        public bool IsPositive
        {
            get => _isPositive ;
            set
            {
                // This guard ends the mutual recursion: setting IsPositive from false to true sets
                // IsNegative to false, which sets IsPositive to true again, and that call returns
                // here.
                if (_isPositive == value)
                {
                    return;
                }

                _isPositive = value;
                OnPropertyChanged(nameof(IsPositive));
                IsNegative = !value;
            }
        }

        public bool IsNegative
        {
            get => _isNegative;
            set
            {
                if (_isNegative == value)
                {
                    return;
                }

                _isNegative = value;
                OnPropertyChanged(nameof(IsNegative));
                IsPositive = !value;

            }
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
