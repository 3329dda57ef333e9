/*
 * Lets the user choose the ear tag for a yard slaughter notification. OnSelectEarTagAsync fetches
 * the candidates for the view model's slaughter date and the signed-in user's VALMELIN number
 * while a wait dialog shows. It offers them in a single-selection picker with the current choice
 * marked, and writes the choice back to the view model.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.ListPicker;
using VALMELIN.Domain.Managers;
using VALMELIN.Localizations;
using VALMELIN.Services;

namespace VALMELIN.ViewModels
{
    /// <summary>
    /// Offers the animals of the signed-in VALMELIN number that can be slaughtered on the chosen
    /// date.
    /// </summary>
    public class YardSlaughterSelectEarTagNumberHandler : IYardSlaughterSelectEarTagNumberHandler
    {
        private readonly IYardSlaughterSelectionListQueryManager _queryManager;
        private readonly ICurrentLoginUserInfo _currentLoginUserInfo;
        private readonly ISingleSelectionPicker _singleSelectionPicker;
        private readonly IDialog _dialog;

        public YardSlaughterSelectEarTagNumberHandler(IYardSlaughterSelectionListQueryManager queryManager, ICurrentLoginUserInfo currentLoginUserInfo,
            ISingleSelectionPicker singleSelectionPicker, IDialog dialog)
        {
            // Each dependency is required, so a null argument throws at construction rather than
            // at first use.
            _queryManager = queryManager ?? throw new ArgumentNullException(nameof(queryManager));
            _currentLoginUserInfo = currentLoginUserInfo ?? throw new ArgumentNullException(nameof(currentLoginUserInfo));
            _singleSelectionPicker = singleSelectionPicker ?? throw new ArgumentNullException(nameof(singleSelectionPicker));
            _dialog = dialog ?? throw new ArgumentNullException(nameof(dialog));
        }

        public virtual async Task OnSelectEarTagAsync(IYardSlaughterNotificationViewModel viewModel)
        {
            _dialog.ShowWaitDialog(Localized.lblWait);
            var earTags = await _queryManager.GetEarTagListAsync(viewModel.SlaughterDate, _currentLoginUserInfo.CurrentUser.VALMELINNumber.Value);
            _dialog.HideWaitDialog();

            // Each item shows the ear tag number, with the animal's name as detail. IsSelected
            // uses exact, case-sensitive string equality, so only an identical number is
            // pre-marked.
            var picked = await _singleSelectionPicker.LetUserPickSingleAsync(
                earTags.Select(earTag => new SimpleSelectableItemViewModel
                {
                    MainText = earTag.EarTagNumber,
                    DetailText = earTag.Name,
                    IsSelected = earTag.EarTagNumber == viewModel.SelectedEarTagNumber
                }).ToList(),
                Localized.lblSelectSlaughterEarTagNumber);

            // A null result leaves the previous selection as it was.
            if (picked != null)
            {
                // MainText holds the ear tag number, so the next time the picker opens it marks
                // this entry again.
                viewModel.SelectedEarTagNumber = picked.MainText;
            }
        }
    }
}
