using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace Taldara.Components.XamarinForms.ViewModel
{
    /// <summary>
    /// Base of the view models: notifies bound views of changed properties.
    /// </summary>
    public class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void RaisePropertyChanged<T>(Expression<Func<T>> property)
        {
            RaisePropertyChanged(((MemberExpression)property.Body).Member.Name);
        }

        /// <summary>
        /// An empty property name tells bound views that every property may have changed.
        /// </summary>
        protected virtual void RaiseAllPropertyChanged()
        {
            RaisePropertyChanged(string.Empty);
        }
    }
}
