/*
 * Backs the terms confirmation popup. InitializeAsync asks the terms facade to load its status and
 * then tells the view to re-read IsConfirmationNeeded, which comes straight from the facade.
 * ConfirmTermsCommand records the confirmation and then calls the popup navigation service. Errors
 * on both paths become alerts under the terms title, with domain errors showing their own message.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;

using Taldara.Components.Exceptions;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.ViewModel;

using Rg.Plugins.Popup.Extensions;

using IxnoVan.Navigation;
using IxnoVan.Services;

using VALMELIN.Localizations;

namespace IxnoVan.ViewModels
{
    public class TermsViewModel : ViewModelBase, Taldara.Components.IInitializableAsync
    {
		#region Private Fields

		private readonly IDialog _dialog;
        private readonly IPopupNavigationService _popupNavigationService;
        private readonly ITermsServicesFacade _termsServicesFacade;
		private AsyncCommand _confirmTermsCommand;

		#endregion

		public TermsViewModel(ITermsServicesFacade termsServicesFacade, IDialog dialog, IPopupNavigationService popupNavigationService)
        {
	        _dialog = dialog ?? throw new ArgumentNullException(nameof(dialog));
            _popupNavigationService = popupNavigationService ?? throw new ArgumentNullException(nameof(popupNavigationService));
	        _termsServicesFacade = termsServicesFacade ?? throw new ArgumentNullException(nameof(termsServicesFacade));
        }

		#region Public Properties

		/// <summary>
		/// Not cached: each read goes to the facade, so the change notification in InitializeAsync
		/// is what makes the view pick up a new value.
		/// </summary>
		public virtual bool IsConfirmationNeeded => _termsServicesFacade.IsConfirmationNeeded;

	    /// <summary>
	    /// Created on first access and reused afterwards.
	    /// </summary>
	    public virtual ICommand ConfirmTermsCommand =>
		    _confirmTermsCommand ??
		    (_confirmTermsCommand = new AsyncCommand(OnConfirmTermsAsync, CanConfirmTerms));

	    #endregion
		
		#region Public Methods

		public virtual async Task InitializeAsync()
	    {
		    try
		    {
				_dialog.HideWaitDialog();
			    await _termsServicesFacade.InitializeStatusAsync();
			    _dialog.HideWaitDialog();
		    }
		    catch (DomainException domainEx)
		    {
			    _dialog.HideWaitDialog();
			    await _dialog.ShowAlertDialogAsync(domainEx.Message, Localized.titleTerms);
		    }
		    catch (Exception)
		    {
			    _dialog.HideWaitDialog();	
			    await _dialog.ShowAlertDialogAsync(Localized.msgUnknownError, Localized.titleTerms);
		    }
		    // Runs after success and after either error branch, so the view re-reads the flag even
		    // when loading failed.
		    RaisePropertyChanged(nameof(IsConfirmationNeeded));
	    }

	    #endregion

		#region Protected Methods
				
	    protected virtual bool CanConfirmTerms(object arg)
	    {
		    return true;
	    }

	    protected virtual async Task OnConfirmTermsAsync(object arg)
	    {
		    try
		    {
			    // If confirming throws, the popup service is never called and the alert is shown
			    // instead.
			    await _termsServicesFacade.ConfirmTermsAsync();
			    await _popupNavigationService.PopupAsync();
		    }
		    catch (DomainException domainEx)
		    {
			    _dialog.HideWaitDialog();
			    await _dialog.ShowAlertDialogAsync(domainEx.Message, Localized.titleTerms);
		    }
			catch (Exception)
			{
				_dialog.HideWaitDialog();						
				await _dialog.ShowAlertDialogAsync(Localized.msgUnknownError, Localized.titleTerms);
			}
		}
		#endregion
	}
}
