/*
 * Lets the user pick one accompanying-document type for a leaving notification through a
 * single-choice picker and writes the choice back onto the view model. The constructor caches the
 * document-type enum values once. NewSimpleSelectableViewModels turns them into picker rows: all
 * types when the leave date is today or tomorrow, otherwise only WithoutAccompanyingDocument.
 * SelectAccompanyingDocumentMethodAsync shows those rows. It then either stores the chosen type,
 * its text and a matching send-button caption, or clears the choice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Taldara.Components.XamarinForms.ListPicker;
using IxnoVan.Domain.Enums;
using IxnoVan.Localizations;
using IxnoVan.Utilities;
using VALMELIN.Localizations;

namespace IxnoVan.ViewModels
{
    public class SelectAccompanyingDocumentMethodHandler : ISelectAccompanyingDocumentMethodHandler
    {
        private readonly ISinglePickerNavigationHandler _singlePickerNavigationHandler;

        public SelectAccompanyingDocumentMethodHandler(
            ISinglePickerNavigationHandler singlePickerNavigationHandler
        )
        {
            _singlePickerNavigationHandler = singlePickerNavigationHandler;

            // Enum.GetValues returns the values sorted by their underlying numbers, so the picker
            // rows follow that order.
            var values = Enum.GetValues(typeof(LeavingAnimalsAccompanyingDocumentType));
            AccompanyingDocumentTypes = values.Cast<LeavingAnimalsAccompanyingDocumentType>().ToList();
        }

        public virtual IEnumerable<LeavingAnimalsAccompanyingDocumentType> AccompanyingDocumentTypes { get; }


        public virtual async Task SelectAccompanyingDocumentMethodAsync(IScLeavingNotificationViewModel viewModel)
        {
            var selected =
                await _singlePickerNavigationHandler
                        .LetUserPickSingleAsync(
                            NewSimpleSelectableViewModels(viewModel),
                            VALMELIN.Localizations.Localized.NotificationType30
                        );

            // A null result or an unselected row counts as no choice and clears any earlier
            // selection; the send caption keeps its previous value in that case.
            if (selected is not null && selected.IsSelected)
            {
                // IndexValue was filled from the enum's int value when the rows were built, so
                // this cast recovers the type.
                var documentType = (LeavingAnimalsAccompanyingDocumentType)selected.IndexValue;

                viewModel.SelectedAccompanyingDocumentMethod = documentType;
                viewModel.SelectedAccompanyingDocumentMethodText = selected.MainText;
                // Only WithoutAccompanyingDocument gets the leaving-confirmation caption; every
                // other type gets the send-notification caption.
                viewModel.SendCommandCaption = documentType == LeavingAnimalsAccompanyingDocumentType.WithoutAccompanyingDocument
                                                   ? IxnoVan.Localizations.Localized.btnLeavingConfirm
                                                   : VALMELIN.Localizations.Localized.btnSendNotification;
            }
            else
            {
                viewModel.SelectedAccompanyingDocumentMethod = null;
                viewModel.SelectedAccompanyingDocumentMethodText = string.Empty;
            }
        }

        protected virtual IEnumerable<SimpleSelectableItemViewModel> NewSimpleSelectableViewModels(IScLeavingNotificationViewModel viewModel)
        {
            // Comparing .Date ignores the time of day, so a LeaveDate of tomorrow at 18:00 still
            // equals Today.AddDays(1) and offers every type, while a date two days ahead falls
            // through to the single row.
            if ((viewModel.LeaveDate.Date == DateTime.Today) || (viewModel.LeaveDate.Date == DateTime.Today.AddDays(1)))
            {
                return AccompanyingDocumentTypes.Select(
                    documentType => new SimpleSelectableItemViewModel
                    {
                        MainText = LocalizationUtil.GetAccompanyingDocumentTypeText(documentType),
                        IndexValue = (int)documentType,
                        IsSelected = documentType == viewModel.SelectedAccompanyingDocumentMethod,
                    }
                ).ToList();
            }

            return new List<SimpleSelectableItemViewModel>
                   {
                       new()
                       {
                           MainText = LocalizationUtil.GetAccompanyingDocumentTypeText(LeavingAnimalsAccompanyingDocumentType.WithoutAccompanyingDocument),
                           IndexValue = (int)LeavingAnimalsAccompanyingDocumentType.WithoutAccompanyingDocument,
                           IsSelected = (int)LeavingAnimalsAccompanyingDocumentType.WithoutAccompanyingDocument == (int?)viewModel.SelectedAccompanyingDocumentMethod,
                       },
                   };
        }
    }
}
