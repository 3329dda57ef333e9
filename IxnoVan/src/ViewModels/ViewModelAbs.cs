/*
 * Base view model that adds a notifying IsBusy flag and a Set helper, which stores a value and
 * raises a change for the calling property.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Taldara.Components.XamarinForms.ViewModel;

namespace IxnoVan.ViewModels
{
	[ExcludeFromCodeCoverage]
	public abstract class ViewModelAbs : ViewModelBase
	{
		#region Fields

		private bool _isBusy;

		#endregion

		#region Public properties

		public virtual bool IsBusy
		{
			get => _isBusy;
			set => Set(ref _isBusy, value);
		}

		#endregion

		#region Protected methods

		protected virtual void Set<T>(ref T field, object value, [CallerMemberName] string memberName = null)
		{
			// Returns early when the field and the value are the same reference; a value that is
			// not a T stores default(T).
			if ((object)field == value)
				return;

			field = value is T typedValue ? typedValue : default;

			RaisePropertyChanged(memberName);
		}

		#endregion
	}
}
