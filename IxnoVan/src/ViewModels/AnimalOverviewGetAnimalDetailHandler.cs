/*
 * Wraps another animal-detail handler so that a wait dialog is shown while the inner
 * GetAnimalDetailAsync runs and hidden afterwards. It implements the same IGetAnimalDetailHandler
 * interface it delegates to, so callers can use it in place of the inner handler. The ear tag and
 * the result pass through unchanged.
 */
using IxnoVan.Domain.Interfaces;
using System;
using System.Threading.Tasks;
using VALMELIN.Domain.DataObjects;
using VALMELIN.Localizations;
using Taldara.Components.XamarinForms;

namespace IxnoVan.ViewModels
{
    public class AnimalOverviewGetAnimalDetailHandler : IAnimalOverviewGetAnimalDetailHandler, IGetAnimalDetailHandler
    {
        private readonly IDialog _dialog;
        private readonly IGetAnimalDetailHandler _getAnimalDetailHandler;

        public AnimalOverviewGetAnimalDetailHandler(IDialog dialog, IGetAnimalDetailHandler getAnimalDetailHandler)
        {
            _dialog = dialog ?? throw new ArgumentNullException(nameof(dialog));
            _getAnimalDetailHandler = getAnimalDetailHandler ?? throw new ArgumentNullException(nameof(getAnimalDetailHandler));
        }

        public virtual async Task<AnimalDetailData> GetAnimalDetailAsync(string earTagNumber)
        {
            // Hiding first closes any wait dialog left open before the new one appears.
            _dialog.HideWaitDialog();
            _dialog.ShowWaitDialog(Localized.lblWait);
            try
            {
                return await _getAnimalDetailHandler.GetAnimalDetailAsync(earTagNumber);
            }
            finally
            {
                // Runs even if the fetch throws, so the wait dialog is always closed.
                _dialog.HideWaitDialog();
            }
        }
    }
}
