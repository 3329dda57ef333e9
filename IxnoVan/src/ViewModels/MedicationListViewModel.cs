/*
 * Lists the medications recorded for one animal under one diagnosis. InitializeAsync stores the
 * animal and diagnosis, then loads the medication list and the last-used medicines through the
 * initialization handler. The same two loads run again whenever the message hub delivers a sent,
 * deleted or updated medicine message, and Dispose removes those subscriptions. The two add
 * commands are disabled while the diagnosis is missing or three months old or more. Selecting an
 * item or adding a stock medicine goes to the selection handlers, and adding another medicine
 * navigates to its page, each passing along the stored animal, diagnosis and last-used medicines
 * as its call needs.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Taldara.Components.ComponentMessaging;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.Navigation;
using IxnoVan.Common;
using VALMELIN;
using IxnoVan.Domain;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Event_Messages;
using VALMELIN.Domain.DataObjects;
using Taldara.Components;

namespace IxnoVan.ViewModels
{
    public class MedicationListViewModel : ListViewModelBase<MedicationListItemViewModel>, IInitializableAsync<Tuple<AnimalData, SubjectDiagnosisData>>, IMedicationListItemSelectable, IDisposable
    {
        #region Fields as IDisposable

        /// <summary>
        /// Set once Dispose(true) has run, so a second call returns at once and does not
        /// unsubscribe again.
        /// </summary>
        private bool _disposed;

        #endregion

        #region Non-UI Fields

        /// <summary>
        /// Returned unchanged by AddIcon.
        /// </summary>
        private const string UnicodePlus = "\uf055";

        private readonly IMessageHub _messageHub;
        private readonly INamedNavigation _navigator;
        private readonly IMedicationListInitializationHandler _initializationHandler;
        private readonly IStockMedicineSelectionHandler _stockMedicineSelectionHandler;
        private readonly IGenericMedicineSelectionHandler _genericMedicineSelectionHandler;

        private AnimalData _animalInfo;
        private SubjectDiagnosisData _subjectDiagnosisData;
        /// <summary>
        /// Starts as an empty sequence rather than null, so selection and other-medicine navigation
        /// pass a usable sequence before the first load finishes.
        /// </summary>
        private IEnumerable<OtherMedicineData> _lastUsedMedicines = Enumerable.Empty<OtherMedicineData>();

        #endregion

        #region Constructor

        public MedicationListViewModel(INamedNavigation navigator, IDialog dialog, IMessageHub messageHub, IOpenAuthValidationUiHelper openAuthValidationUiHelper, 
            IMedicationListInitializationHandler initializationHandler, IStockMedicineSelectionHandler stockMedicineSelectionHandler, IGenericMedicineSelectionHandler genericMedicineSelectionHandler) 
            : base(navigator, dialog, messageHub, openAuthValidationUiHelper)
        {
            _initializationHandler = initializationHandler ?? throw new ArgumentNullException(nameof(initializationHandler));
            _stockMedicineSelectionHandler = stockMedicineSelectionHandler ?? throw new ArgumentNullException(nameof(stockMedicineSelectionHandler));
            _genericMedicineSelectionHandler = genericMedicineSelectionHandler ?? throw new ArgumentNullException(nameof(genericMedicineSelectionHandler));
            _messageHub = messageHub ?? throw new ArgumentNullException(nameof(messageHub));
            _navigator = navigator ?? throw new ArgumentNullException(nameof(navigator));

            // These subscriptions stay active until Dispose unsubscribes this instance from each
            // of the four message types.
            _messageHub.Subscribe<OtherMedicineSent>(OnOtherMedicineSentAsync);
            _messageHub.Subscribe<StockMedicineSent>(OnStockMedicineSentAsync);
            _messageHub.Subscribe<MedicineDeleted>(OnMedicineDeletedAsync);
            _messageHub.Subscribe<MedicineUpdated>(OnMedicineUpdatedAsync);
        }

        #endregion

        #region Data Receiving Methods

        /// <summary>
        /// Each of the four message handlers ignores a null message; otherwise it reloads the
        /// medication list and then the last-used medicines, awaiting each in turn.
        /// </summary>
        public virtual async Task OnOtherMedicineSentAsync(OtherMedicineSent arg)
        {
            if (arg == null)
                return;

            await SetMedicationListAsync();
            await SetLastUsedMedicinesAsync();
        }

        public virtual async Task OnStockMedicineSentAsync(StockMedicineSent arg)
        {
            if (arg == null)
                return;

            await SetMedicationListAsync();
            await SetLastUsedMedicinesAsync();
        }

        public virtual async Task OnMedicineDeletedAsync(MedicineDeleted arg)
        {
            if (arg == null)
                return;

            await SetMedicationListAsync();
            await SetLastUsedMedicinesAsync();
        }

        public virtual async Task OnMedicineUpdatedAsync(MedicineUpdated arg)
        {
            if (arg == null)
                return;

            await SetMedicationListAsync();
            await SetLastUsedMedicinesAsync();
        }

        #endregion

        #region UI Properties

        /// <summary>
        /// Null until InitializeAsync has stored an animal.
        /// </summary>
        public virtual string Name => _animalInfo?.Name;

        public virtual string EarTagNumber => _animalInfo?.EarTagNumber;

        public virtual string AddIcon => UnicodePlus;

        /// <summary>
        /// The comparison uses &lt;=, so a diagnosis dated exactly three months before now is
        /// read-only, while one dated a day later is still editable; a missing diagnosis is always
        /// read-only.
        /// </summary>
        protected virtual bool IsReadOnly => _subjectDiagnosisData == null || _subjectDiagnosisData.DateOfDiagnosis <= DateTime.Now.AddMonths(-3);

        #endregion

        #region Item Selection

        /// <summary>
        /// Any argument that is not a MedicationListItemData is ignored without error.
        /// </summary>
        public virtual async Task SelectMedicineAsync(object arg)
        {
            if (arg == null || !(arg is MedicationListItemData selectedMedicationListItemData))
                return;

            // The handler receives the last-used medicines from the most recent load, together
            // with the stored animal and diagnosis.
            await _genericMedicineSelectionHandler.SelectMedicineAsync(_lastUsedMedicines, selectedMedicationListItemData, _animalInfo, _subjectDiagnosisData);
        }

        #endregion

        #region Command - Adding Stock Medicine

        private AsyncCommand _selectStockMedicineCommand;
        public virtual ICommand SelectStockMedicineCommand => _selectStockMedicineCommand ?? (_selectStockMedicineCommand = new AsyncCommand(OnSelectStockMedicineAsync, CanSelectStockMedicine));
        /// <summary>
        /// Simply the negation of IsReadOnly, so the command's availability follows the diagnosis
        /// date compared against the current time.
        /// </summary>
        protected virtual bool CanSelectStockMedicine(object arg) => IsReadOnly ? false : true;

        protected virtual async Task OnSelectStockMedicineAsync(object arg)
        {
            await _stockMedicineSelectionHandler.TryNavigateStockMedicineAsync(_animalInfo, _subjectDiagnosisData);
        }
        #endregion

        #region Command - Adding Other Medicine

        private AsyncCommand _selectOtherMedicineCommand;
        public virtual ICommand SelectOtherMedicineCommand => _selectOtherMedicineCommand ?? (_selectOtherMedicineCommand = new AsyncCommand(OnSelectOtherMedicineAsync, CanSelectOtherMedicine));
        protected virtual bool CanSelectOtherMedicine(object arg) => IsReadOnly ? false : true;

        protected virtual async Task OnSelectOtherMedicineAsync(object arg)
        {
            // The other-medicine page receives the animal, the diagnosis and the last-used
            // medicines together in one three-item tuple.
            var tuple = new Tuple<AnimalData, SubjectDiagnosisData, IEnumerable<OtherMedicineData>>(_animalInfo, _subjectDiagnosisData, _lastUsedMedicines);
            await _navigator.GoToAsync("Page-OtherMedicine", tuple);
        }

        #endregion

        #region Command - Back To Diagnosis

        private AsyncCommand _backToDiagnosisCommand;
        public virtual ICommand BackToDiagnosisCommand => _backToDiagnosisCommand ?? (_backToDiagnosisCommand = new AsyncCommand(OnBackToDiagnosisAsync, CanBackToDiagnosis));
        protected virtual bool CanBackToDiagnosis(object arg) => true;

        protected virtual async Task OnBackToDiagnosisAsync(object arg)
        {
            // The current page is left first, and then the treatment registry page is opened with
            // the same animal and diagnosis.
            await _navigator.GoBackAsync();

            await _navigator.GoToAsync("Page-TreatmentRegistry", new Tuple<AnimalData, SubjectDiagnosisData>(_animalInfo, _subjectDiagnosisData));
        }

        #endregion

        #region Initialization

        public virtual async Task InitializeAsync(params Tuple<AnimalData, SubjectDiagnosisData>[] param)
        {
            // Only the first tuple is used; if the array, that tuple or either of its items is
            // null, nothing is stored and nothing is loaded.
            if (param?[0]?.Item1 == null || param?[0]?.Item2 == null)
                return;

            _animalInfo = param[0].Item1;
            _subjectDiagnosisData = param[0].Item2;

            // Raised before the loads so the name and ear tag can update without waiting for the
            // data calls.
            RaisePropertyChanged(nameof(Name));
            RaisePropertyChanged(nameof(EarTagNumber));

            await SetMedicationListAsync();
            await SetLastUsedMedicinesAsync();
        }

        protected virtual async Task SetMedicationListAsync()
        {
            // Depends on InitializeAsync having stored the diagnosis, because its DiagnosisId is
            // read here; the ear tag comes from the stored animal.
            var interventionListDataCollection = await _initializationHandler.GetMedicationsAsync(EarTagNumber, _subjectDiagnosisData.DiagnosisId);

            // The whole collection is replaced on each load rather than updated in place.
            EntityListItemViewModelList = new ObservableCollection<MedicationListItemViewModel>(interventionListDataCollection);
        }

        protected virtual async Task SetLastUsedMedicinesAsync()
        {
            // Takes no arguments, so the result does not depend on the stored animal or diagnosis;
            // the field is replaced on every load.
            _lastUsedMedicines = await _initializationHandler.GetLastUsedMedicinesAsync();
        }

        #endregion

        #region IDisposable

        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // When disposing is false nothing is released, and a repeat call returns here because
            // _disposed is already set.
            if (_disposed || !disposing)
                return;

            // Unsubscribes by instance for each of the four message types subscribed in the
            // constructor.
            _messageHub.Unsubscribe<OtherMedicineSent>(this);
            _messageHub.Unsubscribe<StockMedicineSent>(this);
            _messageHub.Unsubscribe<MedicineDeleted>(this);
            _messageHub.Unsubscribe<MedicineUpdated>(this);

            _disposed = true;
        }

        #endregion
    }
}
