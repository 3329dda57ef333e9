/*
 * The view model runs the final step of an accompanying-document request, where three yes/no
 * declarations must all be positive before the create command can run. Each declaration model
 * raises PropertyChanged, which makes the command re-query its CanExecute. Creating hands this
 * view model to the parameter wizard's Gather and reads the wizard's RequestParam. It then sends
 * the request through the task handler with a wait message, resets navigation to the notifications
 * route and opens the returned PDF. The state of the opened file is kept so that Dispose can
 * delete it later.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Taldara.Components.XamarinForms;
using IxnoVan.Domain;
using IxnoVan.Domain.Exceptions;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Domain.ValueObjects;
using static IxnoVan.Localizations.Localized;

namespace IxnoVan.ViewModels
{
    public class AccompanyingDocument4ViewModel : ScViewModelBase, IAccompanyingDocument4ViewModel, IActiveAccompanyingDocumentStepViewModel, IAccompanyingDocumentRequirementValidationViewModel, IDisposable
    {
        private readonly INavigationExt                  _navigator;
        private readonly IPdfFileLauncher                _pdfFileLauncher;
        private readonly IDomainTaskHandler              _taskHandler;
        private readonly ICattlePaperAccompanyingDocumentRequestManager _requestManager;
        private readonly IAccompanyDocumentParameterWizard _parameterWizard;
        private          bool                      _isActive;
        private readonly AccDocNeutralBoolModel    _isEpidemicFree;
        private readonly AccDocNeutralBoolModel    _areAllHealthy;
        private readonly AccDocNeutralBoolModel    _areAllNotMedicated;
        private          string                    _remarks;
        private          AsyncCommand              _createCommand;
        /// <summary>
        /// Starts as an empty state. ShowPdfAsync replaces it with the launcher's result, and
        /// Dispose resets it after deleting the file.
        /// </summary>
        protected virtual OpenPdfState   OpenPdfState { get; set; } = new OpenPdfState();

        public AccompanyingDocument4ViewModel(
            INavigationExt                      navigator,
            IPdfFileLauncher                    pdfFileLauncher,
            IDomainTaskHandler                  taskHandler,
            ICattlePaperAccompanyingDocumentRequestManager requestManager,
            IAccompanyDocumentParameterWizard   parameterWizard)
        {
            _navigator                    = navigator;
            _pdfFileLauncher              = pdfFileLauncher;
            _taskHandler                  = taskHandler;
            _requestManager               = requestManager;
            _parameterWizard              = parameterWizard;
            _isEpidemicFree               = new AccDocNeutralBoolModel();
            // Subscribing to each model lets a change to any answer re-evaluate CanCreate, so the
            // command's enabled state follows the answers.
            _isEpidemicFree.PropertyChanged += OnNeutralBoolPropertyChanged;
            _areAllHealthy                = new AccDocNeutralBoolModel();
            _areAllHealthy.PropertyChanged += OnNeutralBoolPropertyChanged;
            _areAllNotMedicated           = new AccDocNeutralBoolModel();
            _areAllNotMedicated.PropertyChanged += OnNeutralBoolPropertyChanged;
        }

        protected virtual void OnNeutralBoolPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
        {
            // The null check is needed because the command is only built on the first read of
            // CreateCommand; before that there is nothing to notify.
            _createCommand?.RaiseCanExecuteChanged();
        }

        public virtual bool   IsActive
        {
            get => _isActive;
            set => Set(ref _isActive, value);
        }

        /// <summary>
        /// All three must be positive: for example, two positive answers and one that is not give
        /// false.
        /// </summary>
        public virtual bool   IsRequirementValid => _isEpidemicFree.IsPositive && _areAllHealthy.IsPositive && _areAllNotMedicated.IsPositive;

        public virtual AccDocNeutralBoolModel IsEpidemicFree => _isEpidemicFree;

        public virtual AccDocNeutralBoolModel AreAllHealthy => _areAllHealthy;

        public virtual AccDocNeutralBoolModel AreAllNotMedicated => _areAllNotMedicated;

        public virtual string Remarks
        {
            get => _remarks;
            set => Set(ref _remarks, value);
        }
        /// <summary>
        /// The command is built once and cached, so RaiseCanExecuteChanged always reaches the same
        /// instance that the view is bound to.
        /// </summary>
        public virtual ICommand CreateCommand             => _createCommand ?? (_createCommand = new AsyncCommand(OnCreateAsync, CanCreate));

        protected virtual bool CanCreate()
        {
            return IsRequirementValid;
        }

        protected virtual async Task OnCreateAsync()
        {
            // This must come first, because ShowPdfAsync reads RequestParam synchronously as soon
            // as it is invoked on the next line.
            _parameterWizard.Gather(this);
            // ShowPdfAsync() is called here as an argument, so its work starts before RunSafeAsync
            // receives the task.
            await _taskHandler.RunSafeAsync(ShowPdfAsync(), applicationName, msgWaitCreatingAccompanyingDocument);
        }

        protected virtual async Task ShowPdfAsync()
        {
            AccompanyingDocumentRequestParam request = _parameterWizard.RequestParam;
            AccompanyingDocumentValue pdfDocument = await _requestManager.CreateAsync(request);
            await _navigator.ResetRootAsync("NotificationsRoute");
            // When DocumentId is null, a fixed file name is used for the PDF instead.
            OpenPdfState = await _pdfFileLauncher.OpenPdfFileAsync(pdfDocument.PdfDocumentData, titleAccompanyingDocument,
                pdfDocument.DocumentId?.ToString() ??  "AccompanyingDocument.pdf");
        }


        protected virtual void Dispose(bool disposing)
        {
            // The file is deleted only if a PDF was opened and its name set. Resetting the state
            // afterwards makes a repeated Dispose do nothing, and the disposing flag is not read.
            if (!string.IsNullOrEmpty(OpenPdfState.PdfName))
            {
                _pdfFileLauncher.DeleteLastPdfFile(OpenPdfState.PdfFilePath);
                OpenPdfState = new OpenPdfState();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
