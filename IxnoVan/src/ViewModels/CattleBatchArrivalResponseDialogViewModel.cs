/*
 * Modal dialog with a description and one confirm button. InitializeAsync stores the description
 * and a callback. Confirming first closes the modal and then awaits the callback, so the callback
 * runs after the dialog is gone.
 */
using System;
using System.Windows.Input;
using System.Threading.Tasks;
using Taldara.Components;
using Taldara.Components.XamarinForms;
using IxnoVan.Navigation;

namespace IxnoVan.ViewModels
{
	public class CattleBatchArrivalResponseDialogViewModel : ViewModelAbs, ICattleBatchArrivalResponseDialogViewModel,
		IInitializableAsync<CattleBatchArrivalDialogNavParam>
	{
		private readonly IModalNavigation _navigation;
		private readonly AsyncCommand _confirmCommand;
		private Func<Task> _onDialogConfirmedFunc = () => Task.CompletedTask;

		public CattleBatchArrivalResponseDialogViewModel(IModalNavigation navigation)
		{
			_navigation = navigation;
			_confirmCommand = new AsyncCommand(OnConfirmAsync, () => true);
		}
		
		protected virtual async Task OnConfirmAsync()
		{
			await _navigation.PopModalAsync();
			
			if(_onDialogConfirmedFunc != null)
				await _onDialogConfirmedFunc();
		}

		public virtual string Description { get; protected set; }

		public virtual ICommand ConfirmCommand => _confirmCommand;

		public virtual async Task InitializeAsync(params CattleBatchArrivalDialogNavParam[] param)
		{
			// A null first parameter gives an empty description and a callback that does nothing;
			// Description has no notifying setter, so the change is raised explicitly.
			Description = param[0]?.Description ?? string.Empty;
			_onDialogConfirmedFunc = param[0]?.OnDialogConfirmedFunc ?? (() => Task.CompletedTask);
			RaisePropertyChanged(nameof(Description));
			
			await Task.CompletedTask;
		}
	}
}
