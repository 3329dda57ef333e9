/*
 * Screen state for the inbreeding-degree check of one animal. It holds the animal's ear tag and
 * name from navigation and three child models: the bull method, the bull ear tag and the lookup
 * result. Three lazily created commands delegate to handler objects and pass this view model to
 * them. Property changes on the view model and on the method and bull-ear-tag models re-evaluate
 * the lookup command, so the request action follows the bull ear tag input.
 */
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Taldara.Components;
using Taldara.Components.XamarinForms;
using IxnoVan.Navigation;
using VALMELIN;

namespace IxnoVan.ViewModels
{
    public class InbreedingDegreeViewModel : ViewModelAbs, IInbreedingDegreeViewModel, IInitializableAsync<InbreedingDegreeNavParam>
    {
        private readonly IInbreedDegreeBullSelectionMethodHandler _inbreedDegreeBullSelectionMethodHandler; 
        private readonly IInbreedDegreeBullSelectionHandler _inbreedDegreeBullSelectionHandler;
        private readonly IInbreedingDegreeInfoRequestHandler _inbreedingDegreeInfoRequestHandler;

        /// <summary>
        /// Each command is created on first access of its property; until then its field is null,
        /// which is why OnPropertyChanged uses the null-conditional call.
        /// </summary>
        private AsyncCommand _selectInseminationBullMethodCommand;
        private AsyncCommand _selectBullCommand;
        private AsyncCommand _requestInbreedingInfoCommand;
        private string _earTagNumber;
        private string _name;


        public InbreedingDegreeViewModel(
            ITVDBarcode barCodeReader,
            IInbreedDegreeBullSelectionMethodHandler inbreedDegreeBullSelectionMethodHandler,
            IInbreedDegreeBullSelectionHandler inbreedDegreeBullSelectionHandler,
            IInbreedingDegreeInfoRequestHandler inbreedingDegreeInfoRequestHandler)
        {
            _inbreedDegreeBullSelectionMethodHandler = inbreedDegreeBullSelectionMethodHandler;
            _inbreedDegreeBullSelectionHandler = inbreedDegreeBullSelectionHandler;
            _inbreedingDegreeInfoRequestHandler = inbreedingDegreeInfoRequestHandler;

            BarCodeReader = barCodeReader;
            BullEarTagNumber = new BullEarTagNumberModel();
            SelectedInseminationBullMethod = new SelectedInseminationBullMethodModel();
            InbreedingInfo = new InbreedingInfoModel();

            // InbreedingInfo is not subscribed, because its values play no part in whether the
            // lookup can run.
            PropertyChanged += OnPropertyChanged;
            Constructed();
        }

        /// <summary>
        /// Subscribes to the child models. It is called once from the constructor, and each further
        /// call would add the same handlers again, raising duplicate refreshes.
        /// </summary>
        internal void Constructed()
        {
            SelectedInseminationBullMethod.PropertyChanged += OnPropertyChanged;
            BullEarTagNumber.PropertyChanged += OnPropertyChanged;
        }

        protected virtual void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only the request command is refreshed; SelectBullCommand's CanExecute is not
            // re-raised by these property changes.
            _requestInbreedingInfoCommand?.RaiseCanExecuteChanged();
        }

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

        public virtual SelectedInseminationBullMethodModel SelectedInseminationBullMethod { get; }

        public virtual InbreedingInfoModel InbreedingInfo { get; }

        public virtual ITVDBarcode BarCodeReader { get; }

        public virtual ICommand SelectInseminationBullMethodCommand
        {
            get { return _selectInseminationBullMethodCommand ?? (_selectInseminationBullMethodCommand = new AsyncCommand(() => _inbreedDegreeBullSelectionMethodHandler.OnSelectInseminationBullMethodAsync(this))); }
        }

        public virtual BullEarTagNumberModel BullEarTagNumber { get; }

        public virtual ICommand SelectBullCommand
        {
            get { return _selectBullCommand ?? (_selectBullCommand = new AsyncCommand(() => _inbreedDegreeBullSelectionHandler.OnSelectBullAsync(this), () => _inbreedDegreeBullSelectionHandler.CanSelectBull(this))); }
        }

        public virtual ICommand RequestInbreedingInfoCommand
        {
            get { return _requestInbreedingInfoCommand ?? (_requestInbreedingInfoCommand = new AsyncCommand(() => _inbreedingDegreeInfoRequestHandler.OnRequestInbreedingInfoAsync(this), () => _inbreedingDegreeInfoRequestHandler.CanRequestInbreedingInfo(this))); }
        }

        public virtual async Task InitializeAsync(params InbreedingDegreeNavParam[] param)
        {
            // Returns early when param is null or its first element is null, leaving EarTagNumber
            // and Name unchanged.
            if (param?[0] == null) return;
            EarTagNumber = param[0].EarTagNumber;
            Name = param[0].Name;
            // The method has no real asynchronous work; this await only fits the async signature
            // and completes at once.
            await Task.CompletedTask;
        }
    }
}
