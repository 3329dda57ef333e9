/*
 * Loads the lab report list and builds one item view model for each entry. InitializeAsync fetches
 * the entries through the handler and, when a list comes back, replaces the bound collection and
 * raises notifications for all properties. Each item is built with the dialog, PDF file service
 * and launcher this class received, so every item opens and deletes its files through those shared
 * instances. Disposing the list disposes each item in the current collection, and each item
 * deletes the PDF it last opened.
 */
using Taldara.Components;
using Taldara.Components.ComponentMessaging;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.Navigation;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using VALMELIN;

namespace IxnoVan.ViewModels
{
    public class LabReportListViewModel : ListViewModelBase<LabReportListItemViewModel>, IInitializableAsync, IDisposable
    {
        private readonly IDialog _dialog;
        private readonly ILabReportGetPdfFileService _labReportListService;

        private readonly IGetLabReportListHandler _getLabReportListHandler;
        private readonly IPdfFileLauncher _pdfFileLauncher;

        /// <param name="navigator"></param>
        /// <param name="dialog"></param>
        /// <param name="labReportService"></param>
        /// <param name="messageHub"></param>
        /// <param name="openAuthValidationUiHelper"></param>
        /// <param name="getLabReportListHandler"></param>
        /// <param name="pdfFileLauncher"></param>
        public LabReportListViewModel(
            INamedNavigation navigator,
            IDialog dialog,
            ILabReportGetPdfFileService labReportService,
            IMessageHub messageHub,
            IOpenAuthValidationUiHelper openAuthValidationUiHelper,
            IGetLabReportListHandler getLabReportListHandler,
            IPdfFileLauncher pdfFileLauncher)
            : base(navigator, dialog, messageHub, openAuthValidationUiHelper)
        {
            // Null dependencies make construction fail right away, instead of failing later when
            // an item tries to open its PDF.
            _labReportListService = labReportService ?? throw new ArgumentNullException(nameof(labReportService));
            _getLabReportListHandler = getLabReportListHandler ?? throw new ArgumentNullException(nameof(getLabReportListHandler));
            _pdfFileLauncher = pdfFileLauncher ?? throw new ArgumentNullException(nameof(pdfFileLauncher));
            _dialog = dialog ?? throw new ArgumentNullException(nameof(dialog));
        }

        public virtual async Task InitializeAsync()
        {
            // Exceptions from the handler are not caught here and reach the caller.
            var labReportListItems = await  _getLabReportListHandler.GetLabReportListAsync();

            // A null result leaves the current collection as it is. An empty result still replaces
            // it with an empty collection.
            if (labReportListItems != null)
            {
                // The collection is replaced as a whole rather than filled in place, and
                // RaiseAllPropertyChanged then tells bindings to read the new instance.
                EntityListItemViewModelList = CreateObservableItems(labReportListItems);
                RaiseAllPropertyChanged();
            }
        }

       
        /// <param name="labReportListItems"></param>
        /// <returns></returns>
        private System.Collections.ObjectModel.ObservableCollection<LabReportListItemViewModel> CreateObservableItems(
            IEnumerable<LabReportListItemData> labReportListItems)
        {
            var vetReportListItemViewModels = new System.Collections.ObjectModel.ObservableCollection<LabReportListItemViewModel>();
            // Items keep the handler's order, and duplicate entries each get their own view model.
            foreach (var labReportListItem in labReportListItems)
            {
                // Each entry gets a fresh view model, so each item tracks its own OpenPdfState and
                // deletes only its own file.
                var vetReportModel = LabReportListItemViewModelFactory();
                // The entity must be set before the item is used, because Id, Description and
                // CreationDate read it.
                vetReportModel.SetEntity(labReportListItem);
                vetReportListItemViewModels.Add(vetReportModel);
            }

            return vetReportListItemViewModels;
        }

        /// <returns></returns>
        private LabReportListItemViewModel LabReportListItemViewModelFactory()
        {
            // Every item gets the same service instances that this list holds.
            return new LabReportListItemViewModel(_dialog, _labReportListService, _pdfFileLauncher);
        }

        #region IDisposable

        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // Each item deletes the document file it opened, if any; a list never loaded has none.
            foreach (var labReportItemViewModel in EntityListItemViewModelList ?? Enumerable.Empty<LabReportListItemViewModel>())
            {
                // The item deletes the PDF it last opened through the shared launcher, if it has
                // one.
                labReportItemViewModel.Dispose();
            }
        }

        /// <summary>
        /// Only items in the collection at the time of this call are disposed.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
