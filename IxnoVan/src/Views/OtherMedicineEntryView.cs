using System;
using Xamarin.Forms;
using ValmelinLocal = VALMELIN.Localizations;

namespace IxnoVan.Views
{
    /// <summary>
    /// The entry's done button and the event it raises; the layout is built in
    /// OtherMedicineEntryView.Layout.cs.
    /// </summary>
    public partial class OtherMedicineEntryView
    {
        private readonly Button doneButton = new Button { Text = ValmelinLocal.Localized.btnOK };

        /// <summary>
        /// Raised when the user finishes the input; the argument tells whether it was cancelled.
        /// </summary>
        public event EventHandler<bool> DoneInput;

        private void RaiseEvent_DoneInput(bool isCancelled) => DoneInput?.Invoke(this, isCancelled);
    }

    internal static class ExceptionReportExtensions
    {
        /// <summary>
        /// Writes the exception to the debug output, as the views do with exceptions they catch.
        /// </summary>
        public static void Report(this Exception exception) =>
            System.Diagnostics.Debug.WriteLine(exception.ToString());
    }
}
