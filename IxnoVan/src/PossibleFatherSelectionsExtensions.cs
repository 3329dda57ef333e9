/*
 * Maps a possible father selection to the localized label for True or False; None and unknown
 * values give an empty string.
 */
using IxnoVan.Enums;
using IxnoVan.Localizations;

namespace IxnoVan
{
    internal static class PossibleFatherSelectionsExtensions
    {
        internal static string ToLocalizedString(this PossibleFatherSelections possibleFatherSelections)
        {
            switch (possibleFatherSelections)
            {
                case PossibleFatherSelections.None:
                    return string.Empty;

                case PossibleFatherSelections.True:
                    return Localized.lblAccDocPossibleFatherSelectionTrue;

                case PossibleFatherSelections.False:
                    return Localized.lblAccDocPossibleFatherSelectionFalse;

                // Unlisted values, such as integers cast to the enum, also give empty text.
                default:
                    return string.Empty;
            }
        }
    }
}
