/*
 * Gates and runs the inbreeding-degree lookup for a view model. A request is allowed only while a
 * bull ear tag number is present. The animal's and the bull's ear tag numbers are then sent to the
 * manager through the domain task handler, with a title and a wait message, and the answer is
 * stored in InbreedingInfo.
 */
using System.Threading.Tasks;
using IxnoVan.Domain.Managers;
using IxnoVan.Localizations;

namespace IxnoVan.ViewModels
{
    public class InbreedingDegreeInfoRequestHandler : IInbreedingDegreeInfoRequestHandler
    {
        private readonly IDomainTaskHandler _domainTaskHandler;
        private readonly IRequestInbreedingDegreeInfoManager _requestInbreedingDegreeInfoManager;

        public InbreedingDegreeInfoRequestHandler(IDomainTaskHandler domainTaskHandler, IRequestInbreedingDegreeInfoManager requestInbreedingDegreeInfoManager)
        {
            _domainTaskHandler = domainTaskHandler;
            _requestInbreedingDegreeInfoManager = requestInbreedingDegreeInfoManager;
        }

        public virtual bool CanRequestInbreedingInfo(IInbreedingDegreeViewModel viewModel)
        {
            return viewModel.BullEarTagNumber != null && !string.IsNullOrEmpty(viewModel.BullEarTagNumber.EarTagNumber);
        }

        public virtual async Task OnRequestInbreedingInfoAsync(IInbreedingDegreeViewModel viewModel)
        {
            // BullEarTagNumber is dereferenced without a null check here;
            // CanRequestInbreedingInfo, used as the command's CanExecute, is the guard for it.
            InbreedingDegreeInfo inbreedingDegreeInfo = await _domainTaskHandler.RunSafeAsync(
                _requestInbreedingDegreeInfoManager.RequestInfoAsync(new InbreedingDegreeInfoRequestParam
                {
                    EarTagNumber = viewModel.EarTagNumber,
                    BullEarTagNumber = viewModel.BullEarTagNumber.EarTagNumber
                }),
                Localized.titleInbreedingDegree,
                Localized.msgWait);
            // If this yields null, SetInfo resets the model to its defaults, so earlier colours
            // are cleared rather than kept.
            viewModel.InbreedingInfo.SetInfo(inbreedingDegreeInfo);
        }
    }
}
