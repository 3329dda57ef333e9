/*
 * Collects the accompanying document request from the four step view models, with one Gather
 * overload per step, and exposes the result as RequestParam. InitializeAsync prepares the wizard.
 */
using IxnoVan.Domain.ValueObjects;
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public interface IAccompanyDocumentParameterWizard
    {
        AccompanyingDocumentRequestParam RequestParam { get; }
        Task InitializeAsync();

        void Gather(IAccompanyingDocument1ViewModel step1);
        void Gather(IAccompanyingDocument2ViewModel step2);
        void Gather(IAccompanyingDocument3ViewModel step3);
        void Gather(IAccompanyingDocument4ViewModel step4);
    }
}
