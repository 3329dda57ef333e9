/*
 * Maps each intended use selection to its localized display label. None and any value outside the
 * listed cases give an empty string, so a caller gets blank text rather than an error.
 */
using IxnoVan.Enums;
using IxnoVan.Localizations;

namespace IxnoVan
{
    internal static class IntendedUseSelectionsExtensions
    {
        internal static string ToLocalizedString(this IntendedUseSelections intendedUseSelections)
        {
            switch (intendedUseSelections)
            {
                case IntendedUseSelections.None:
                    return string.Empty;

                case IntendedUseSelections.Sale:
                    return Localized.lblAccDocIntendedUseSelectionSale;

                case IntendedUseSelections.Slaughter:
                    return Localized.lblAccDocIntendedUseSelectionSlaughter;

                case IntendedUseSelections.Summering:
                    return Localized.lblAccDocIntendedUseSelectionSummering;

                case IntendedUseSelections.Market:
                    return Localized.lblAccDocIntendedUseSelectionMarket;

                case IntendedUseSelections.Exhibition:
                    return Localized.lblAccDocIntendedUseSelectionExhibition;

                // Also covers values cast from integers that no enum member names.
                default:
                    return string.Empty;
            }
        }
    }
}
