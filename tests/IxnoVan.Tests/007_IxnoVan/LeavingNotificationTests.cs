using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Taldara.Components.XamarinForms.ListPicker;
using IxnoVan.Domain.Enums;
using IxnoVan.ViewModels;
using VALMELIN.Domain.Enums;
using Xunit;

namespace IxnoVan.Tests.IxnoVanApp
{
    /// <summary>Leaving notification: leaving reason and accompanying document choices.</summary>
    public class LeavingNotificationTests
    {
        [Fact]
        public async Task DocumentTypesOfferedFollowTheLeaveDate()
        {
            List<SimpleSelectableItemViewModel> offered = null;
            var picker = Picker(items => (offered = items.ToList()).Last());
            var handler = new SelectAccompanyingDocumentMethodHandler(picker);
            var viewModel = InterfaceStand<IScLeavingNotificationViewModel>.Create(out var stand);

            stand.Props[nameof(IScLeavingNotificationViewModel.LeaveDate)] = DateTime.Today;
            await handler.SelectAccompanyingDocumentMethodAsync(viewModel);

            Assert.Equal(3, offered.Count);
            Assert.Equal(LeavingAnimalsAccompanyingDocumentType.OnlyAccompanyingDocument, viewModel.SelectedAccompanyingDocumentMethod);
            Assert.Equal(global::VALMELIN.Localizations.Localized.btnSendNotification, viewModel.SendCommandCaption);

            stand.Props[nameof(IScLeavingNotificationViewModel.LeaveDate)] = DateTime.Today.AddDays(-3);
            await handler.SelectAccompanyingDocumentMethodAsync(viewModel);

            Assert.Equal(new[] { (int)LeavingAnimalsAccompanyingDocumentType.WithoutAccompanyingDocument }, offered.Select(x => x.IndexValue));
            Assert.Equal(global::IxnoVan.Localizations.Localized.btnLeavingConfirm, viewModel.SendCommandCaption);
        }

        [Fact]
        public async Task DepartureReasonsAreAskedOnlyForSlaughter()
        {
            var reason = LeavingReasonType.ToSlaughterhouse;
            var handler = new SelectLeavingReasonHandler(Picker(items => items.Single(x => x.IndexValue == (int)reason)));
            var viewModel = InterfaceStand<IScLeavingNotificationViewModel>.Create(out _);

            await handler.SelectLeavingReasonAsync(viewModel);
            Assert.True(viewModel.IsDepartureReasonSelectable);
            Assert.False(string.IsNullOrEmpty(viewModel.LeavingReasonText));

            reason = LeavingReasonType.ToOtherHusbandry;
            await handler.SelectLeavingReasonAsync(viewModel);
            Assert.False(viewModel.IsDepartureReasonSelectable);
            Assert.Equal(LeavingReasonType.ToOtherHusbandry, viewModel.SelectedLeavingReason);
        }

        private static ISinglePickerNavigationHandler Picker(Func<IEnumerable<SimpleSelectableItemViewModel>, SimpleSelectableItemViewModel> pick)
        {
            var picker = InterfaceStand<ISinglePickerNavigationHandler>.Create(out var stand);
            stand.Calls[nameof(ISinglePickerNavigationHandler.LetUserPickSingleAsync)] = a =>
            {
                var item = pick((IEnumerable<SimpleSelectableItemViewModel>)a[0]);
                item.IsSelected = true;
                return Task.FromResult(item);
            };
            return picker;
        }
    }
}
