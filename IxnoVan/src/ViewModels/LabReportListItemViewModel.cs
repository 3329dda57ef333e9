/*
 * Wraps one lab report list entry for display and opens its PDF. OpenPdfAsync fetches the file by
 * the entity's Id under a wait dialog, passes it to the launcher and keeps the state the launcher
 * returns. Dispose then asks the launcher to delete the file recorded in that state. SetEntity
 * must have been called before any member that reads the entity.
 */
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.ViewModel;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using System;
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public class LabReportListItemViewModel : EntityListItemViewModelBase<LabReportListItemData>, ILabReportDocumentOpener, IDisposable
    {
        private readonly IDialog _dialog;
        private readonly ILabReportGetPdfFileService _labReportListService;
        private readonly IPdfFileLauncher _pdfFileLauncher;

        /// <summary>
        /// Replaced by the launcher's result after each successful open and by a new instance once
        /// Dispose has deleted the file.
        /// </summary>
        protected virtual OpenPdfState OpenPdfState { get; set; } = new OpenPdfState();

        /// <param name="dialog"></param>
        /// <param name="labReportListService"></param>
        /// <param name="pdfFileLauncher"></param>
        public LabReportListItemViewModel(
            IDialog dialog,
            ILabReportGetPdfFileService labReportListService,
            IPdfFileLauncher pdfFileLauncher)
        {
            _dialog = dialog;
            _labReportListService = labReportListService;
            _pdfFileLauncher = pdfFileLauncher;
        }

        protected virtual Int64 Id => Entity.Id;

        /// <summary>
        /// Falls back to the numeric Id when the entity has no description, so Id 42 shows as "42".
        /// This text is also passed to the launcher when opening the PDF.
        /// </summary>
        public virtual string Description => Entity.Description ?? Entity.Id.ToString();

        /// <summary>
        /// Formats the date day first, with a 24-hour clock and seconds.
        /// </summary>
        public virtual string CreationDate => Entity.CreationDate.ToString("dd.MM.yyyy HH:mm:ss");

        public virtual async Task OpenPdfAsync()
        {
            try
            {
                // Hides any wait dialog already on screen before showing a new one.
                _dialog.HideWaitDialog();
                _dialog.ShowWaitDialog(VALMELIN.Localizations.Localized.lblWait);

                var result = await _labReportListService.GetPdfFileAsync(Entity.Id);
                // Closes the wait dialog before the launcher runs, so the dialog is not left
                // showing while the PDF opens.
                _dialog.HideWaitDialog();
                OpenPdfState = await _pdfFileLauncher.OpenPdfFileAsync(result, "LabReport", Description);
            }
            catch (Exception)
            {
                // Any failure from fetching or launching ends here. The wait dialog is closed and
                // a generic error alert is shown, while OpenPdfState keeps its previous value.
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(VALMELIN.Localizations.Localized.msgUnknownError,
                    IxnoVan.Localizations.Localized.titleLabReport);
            }
        }

        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // A missing state or an empty PdfName means there is no file to delete.
            if (OpenPdfState == null || string.IsNullOrEmpty(OpenPdfState.PdfName))
            {
                return;
            }

            // Deletes the file by its path, then resets the state.
            _pdfFileLauncher.DeleteLastPdfFile(OpenPdfState.PdfFilePath);
            OpenPdfState = new OpenPdfState();
        }

        #region IDisposable Implementation

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
