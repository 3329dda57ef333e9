/*
 * Hosts the four-step wizard. It exposes each step view model, the current step as an int, and
 * back, forward and abort commands. EnableNavigateBack and EnableNavigateForward report whether
 * moving back or forward is allowed.
 */
using System.Windows.Input;

namespace IxnoVan.ViewModels
{
    public interface IAccompanyingDocumentViewModel
    {
        string MainCaption { get; set; }
        bool EnableNavigateBack { get; }
        bool EnableNavigateForward { get; }

        IAccompanyingDocument1ViewModel AccompanyingDocument1ViewModel { get; }
        IAccompanyingDocument2ViewModel AccompanyingDocument2ViewModel { get; }
        IAccompanyingDocument3ViewModel AccompanyingDocument3ViewModel { get; }
        IAccompanyingDocument4ViewModel AccompanyingDocument4ViewModel { get; }

        ICommand NavigateBackCommand { get; }
        ICommand NavigateForwardCommand { get; }

        int CurrentStep { get; }
        ICommand AbortCommand { get; }
    }
}
