/*
 * Wraps another animal detail lookup in a wait dialog, so a busy indicator covers the inner
 * GetAnimalDetailAsync call and the inner result is returned unchanged.
 */
using System;
using System.Threading.Tasks;
using Taldara.Components.XamarinForms;
using VALMELIN.Domain.DataObjects;
using VALMELIN.Localizations;

namespace IxnoVan.ViewModels
{
    public class OffspringGetAnimalDetailHandler : IOffspringGetAnimalDetailHandler, IGetAnimalDetailHandler
    {
        private readonly IDialog _dialog;
        private readonly IGetAnimalDetailHandler _getAnimalDetailHandler;


        public OffspringGetAnimalDetailHandler(IDialog dialog, IGetAnimalDetailHandler getAnimalDetailHandler)
        {
            _dialog = dialog ?? throw new ArgumentNullException(nameof(dialog));
            _getAnimalDetailHandler = getAnimalDetailHandler ?? throw new ArgumentNullException(nameof(getAnimalDetailHandler));
        }

        public virtual async Task<AnimalDetailData> GetAnimalDetailAsync(string earTagNumber)
        {
            _dialog.HideWaitDialog();
            _dialog.ShowWaitDialog(Localized.lblWait);
            // A null result is passed through as is; the offspring view model treats null as an
            // ear tag with no matching animal.
            var result = await _getAnimalDetailHandler.GetAnimalDetailAsync(earTagNumber);
            _dialog.HideWaitDialog();
            return result;
        }
    }
}
