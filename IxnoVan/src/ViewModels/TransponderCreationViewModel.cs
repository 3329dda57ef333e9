/*
 * Edits the transponder number for one ear tag inside a popup. The parameterized InitializeAsync
 * takes the ear tag and the current code, and the entry binds to TransponderCode. SaveCommand
 * sends both to the transponder manager through the base class's web service wrapper and then
 * closes the popup. Clear empties the code, and Cancel closes the popup without saving. All three
 * commands are created lazily and can always execute.
 */
using System;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Input;

using Taldara.Components;
using Taldara.Components.ComponentMessaging;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.Navigation;

using Rg.Plugins.Popup.Extensions;

using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Utilities;

using VALMELIN;
using VALMELIN.Localizations;

namespace IxnoVan.ViewModels
{
	public class TransponderCreationViewModel : ScViewModelBase, IInitializableAsync, IInitializableAsync<string>
	{
		#region Private Fields

		private readonly IDialog _dialog;
		private readonly ITransponderCreationManager _manager;
		private readonly IExceptionThrowerUtil _exceptionThrowerUtil;
		private ICommand _clearCommand;
		private ICommand _saveCommand;
		private ICommand _cancelCommand;		
        private string _transponderCode;

        #endregion

        public TransponderCreationViewModel(INamedNavigation navigator, IDialog dialog,
			IExceptionThrowerUtil exceptionThrowerUtil, ITransponderCreationManager manager, IMessageHub messageHub,
            IOpenAuthValidationUiHelper openAuthValidationUiHelper) : 
                base(navigator, dialog, messageHub, openAuthValidationUiHelper)
        {
			_exceptionThrowerUtil = exceptionThrowerUtil ?? throw new ArgumentNullException(nameof(exceptionThrowerUtil));
			_dialog = dialog ?? throw new ArgumentNullException(nameof(dialog));
			_manager = manager ?? throw new ArgumentNullException(nameof(manager));
		}

        #region Public Properties

        /// <summary>
        /// Notifies only on a real change; assigning the same string again raises nothing.
        /// </summary>
        public virtual string TransponderCode
        {
            get => _transponderCode;
            set
            {
                if (_transponderCode == value)
                {
                    return;

                }
                _transponderCode = value;
                RaisePropertyChanged(nameof(TransponderCode));
            }
        }

		public virtual string ClearIcon => "\uF12D";

	    public virtual Assembly SvgAssembly => typeof(App).GetTypeInfo().Assembly;
		
		public virtual ICommand ClearCommand =>
			_clearCommand ?? 
			(_clearCommand = new AsyncCommand(OnClearAsync, CanClear));

		public virtual ICommand SaveCommand =>
            _saveCommand ?? 
            (_saveCommand = new AsyncCommand(OnSaveAsync, CanSave));

        public virtual ICommand CancelCommand =>
			_cancelCommand ?? 
			(_cancelCommand = new AsyncCommand(OnCancelAsync, CanCancel));

		#endregion

		#region Protected Properties

		/// <summary>
		/// Set only by the parameterized InitializeAsync and read when the save payload is built.
		/// It stays null if that overload was never called or returned early.
		/// </summary>
		protected virtual string EartagNumber { get; private set; }

		#endregion

		#region Public Methods

        public virtual async Task InitializeAsync()
		{
		    // Writes the field and raises the notification directly, so the view is refreshed even
		    // if the code was already empty.
		    _transponderCode = string.Empty;
		    RaisePropertyChanged(nameof(TransponderCode));
        }

		public virtual async Task InitializeAsync(params string[] param)
		{			
			// Returns without changes when the array or its first element is null. Otherwise it
			// expects at least two elements: the ear tag first, then the transponder code.
			if (param?[0] == null)
				return;
			EartagNumber = param[0];
		    _transponderCode = param[1];
            RaisePropertyChanged(nameof(TransponderCode));
		}

		#endregion

		#region Protected Methods

		protected virtual bool CanCancel(object arg)
		{
			return true;
		}

		protected virtual async Task OnCancelAsync(object arg)
        {
	        // Closes the topmost popup without animation; the typed code is not saved.
	        await Xamarin.Forms.Application.Current.MainPage.Navigation.PopPopupAsync(false);
            
        }

		protected virtual bool CanSave(object arg)
		{
			return true;
		}

		protected virtual async Task OnSaveAsync(object arg)
		{
			_dialog.HideWaitDialog();			
			_dialog.ShowWaitDialog(Localized.lblWait);			

			try
            {
                await OnAccessingWebserviceAsync(() => {
                    // The payload is built when the wrapper invokes this lambda, from the code as
                    // typed: "123" becomes 123, while an empty or non-numeric code such as "12a"
                    // becomes 0.
                    var transponderData = new TransponderData {
                        EartagNumber = EartagNumber,
                        Number = int.TryParse(_transponderCode, out int outInt) ? outInt : 0
                    };
                    return _manager.SaveTransponderAsync(transponderData);
                });

				// Only reached after the save completed without throwing.
				await Xamarin.Forms.Application.Current.MainPage.Navigation.PopPopupAsync(false);

			}
			catch (Exception e)
			{				
				_dialog.HideWaitDialog();
				// The wait dialog is hidden before the exception is handed to the utility.
				_exceptionThrowerUtil.ThrowSpecificExceptions(e);
			}

			// Runs after a successful save, and after the catch block if the utility returns
			// without throwing.
			_dialog.HideWaitDialog();

		}


        protected virtual bool CanClear(object arg)
        {
	        return true;
        }

        protected virtual async Task OnClearAsync(object arg)
        {
            _transponderCode = string.Empty;
            RaisePropertyChanged(nameof(TransponderCode));
        }
        
        #endregion
    }
}
