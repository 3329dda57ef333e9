/*
 * Kinds of upcoming breeding events, numbered 1 to 5, each with a German Description; value 0
 * matches no member, so a default instance is unnamed.
 */
using System.ComponentModel;

namespace IxnoVan.Domain.Enums
{
    public enum BreedingNotificationEventType
    {
        [Description("Aufgeruftene Brünste")] BeginningOfHeatDetection = 1,
        [Description("Nächste erwartete Brunst")] NextEstrus = 2,
        [Description("Kontrolle Trächtigkeit")] PregnancyControl = 3,
        [Description("Trocken setzen")] DryOff = 4,
        [Description("Erwartete Abkalbung")] EstimatedCalving = 5
    }
}
