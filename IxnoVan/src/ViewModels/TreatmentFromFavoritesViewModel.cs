/*
 * Drives the page that records a treatment from a favorite for one animal. InitializeAsync copies
 * the animal's ear tag and name and has the selection handler load the favorites.
 * SelectFavoriteTreatmentCommand lets the user pick one and copies its name and id into this view
 * model. SaveTreatmentFromFavoritesCommand passes the view model itself, as
 * ITreatmentFromFavorites, to the save handler, so the values bound on the page are what gets
 * saved. The selection handler's Selected value is the state shared between picking and the save
 * command's enabled check.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;

using Taldara.Components;
using Taldara.Components.ComponentMessaging;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.Navigation;

using IxnoVan.Domain.DataObjects;

using VALMELIN;
using VALMELIN.Domain.DataObjects;

namespace IxnoVan.ViewModels
{
    public class TreatmentFromFavoritesViewModel : ScViewModelBase, ITreatmentFromFavoritesViewModel, ITreatmentFromFavorites, IInitializableAsync<AnimalData>
	{
        #region Private Fields
		
		private readonly IFavoriteTreatmentSelectionHandler _favoriteTreatmentSelectionHandler;
		private readonly ISaveTreatmentFromFavoritesHandler _saveTreatmentFromFavoritesHandler;
        private string _earTagNumber;
        private string _name;
		private DateTime _diagnosisDate;		
		private DateTime _maxDiagnosisDate;
		private DateTime _minDiagnosisDate;
		private string _favoriteName;
		private string _remarks;
        private AsyncCommand _selectFavoriteTreatmentCommand;
		private AsyncCommand _saveTreatmentFromFavoritesCommand;
        #endregion

        public TreatmentFromFavoritesViewModel(INamedNavigation navigator, IDialog dialog, IMessageHub  messageHub,
            IOpenAuthValidationUiHelper openAuthValidationUiHelper, IFavoriteTreatmentSelectionHandler favoriteTreatmentSelectionHandler,
            ISaveTreatmentFromFavoritesHandler saveTreatmentFromFavoritesHandler)
            : base(navigator, dialog, messageHub, openAuthValidationUiHelper)
        {
			_favoriteTreatmentSelectionHandler = favoriteTreatmentSelectionHandler ?? throw new ArgumentNullException(nameof(favoriteTreatmentSelectionHandler));
			_saveTreatmentFromFavoritesHandler = saveTreatmentFromFavoritesHandler ?? throw new ArgumentNullException(nameof(saveTreatmentFromFavoritesHandler));
			
            _minDiagnosisDate = DateTime.MinValue;
            // 1439 minutes is 23 h 59 min, so the upper bound is 23:59 today, while the default
            // diagnosis date is midnight today.
            _maxDiagnosisDate = DateTime.Today.AddMinutes(1439);
			_diagnosisDate = DateTime.Today;
        }

        #region Public Properties

		public virtual string EarTagNumber
		{
			get => _earTagNumber;
			set => Set(ref _earTagNumber, value);
		}

        public virtual string Name 
        {
            get => _name; 
            set => Set(ref _name, value);
        }
		
		public virtual DateTime DiagnosisDate
		{
			get => _diagnosisDate;
			set => Set(ref _diagnosisDate, value);
		}

		public virtual DateTime MaxDiagnosisDate
		{
			get => _maxDiagnosisDate;
			set => Set(ref _maxDiagnosisDate, value);
		}
		public virtual DateTime MinDiagnosisDate
		{
			get => _minDiagnosisDate;
			set => Set(ref _minDiagnosisDate, value);
		}
		/// <summary>
		/// Unlike the other properties, it raises no change notification.
		/// </summary>
		public virtual long FavoriteId { get; set; }
		public virtual string FavoriteName
		{
			get => _favoriteName;
			set => Set(ref _favoriteName, value);
		}
		public virtual string Remarks
		{
			get => _remarks;
			set => Set(ref _remarks, value);
		}

		public virtual ICommand SelectFavoriteTreatmentCommand
			=> _selectFavoriteTreatmentCommand ??
			   (_selectFavoriteTreatmentCommand = new AsyncCommand(OnSelectFavoriteTreatmentAsync, CanSelectFavoriteTreatment));

	    protected virtual bool CanSelectFavoriteTreatment(object arg)
	    {
		    return true;
	    }

	    protected virtual async Task OnSelectFavoriteTreatmentAsync(object arg)
	    {
		    // Cleared before picking, so a cancelled pick leaves no favorite chosen.
		    FavoriteName = string.Empty;
		    FavoriteId = 0;
		    var favoriteTreatmentData = await _favoriteTreatmentSelectionHandler.SelectFavoriteTreatmentAsync();
            if (!favoriteTreatmentData.Selected.IsDefaultOrNull())
            {
	            FavoriteName = _favoriteTreatmentSelectionHandler.Selected.Name;
	            // A missing Id becomes 0, because FavoriteId is a non-nullable long.
	            FavoriteId = _favoriteTreatmentSelectionHandler.Selected.Id ?? default;
			}
            // Re-evaluates whether saving is allowed. The null check skips this when the save
            // command has not been created yet.
            _saveTreatmentFromFavoritesCommand?.RaiseCanExecuteChanged();
        }
		
		public virtual ICommand SaveTreatmentFromFavoritesCommand
			=> _saveTreatmentFromFavoritesCommand ??
			   (_saveTreatmentFromFavoritesCommand = new AsyncCommand(OnSaveTreatmentAsync, CanSaveTreatment));

		protected bool CanSaveTreatment(object arg)
		{
			// Only checks that the handler holds a Selected value, not that a favorite was
			// actually chosen.
			return _favoriteTreatmentSelectionHandler.Selected != null;
		}

		protected virtual async Task OnSaveTreatmentAsync(object arg)
		{
			// Passes this view model itself, so the save uses the current values of its
			// properties.
			await _saveTreatmentFromFavoritesHandler.SaveTreatmentFromFavoritesAsync(this);
		}
		
		#endregion

		#region Public Methods

		public virtual async Task InitializeAsync(params AnimalData[] param)
		{
			// Returns before loading favorites when no animal was passed.
			if (param?[0] == null)
				return;
			EarTagNumber = param[0].EarTagNumber;
			Name = param[0].Name;
			// Loads the favorites into the handler so the later pick has a list to show.
			await _favoriteTreatmentSelectionHandler.InitializeFavoriteTreatmentSelections();
			// Re-evaluates the save command once loading is done, if the command has already been
			// created.
			_saveTreatmentFromFavoritesCommand?.RaiseCanExecuteChanged();
		}

		#endregion
    }
}
