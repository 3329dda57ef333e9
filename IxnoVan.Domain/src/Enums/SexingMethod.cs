/*
 * Semen sexing methods numbered 1 to 6, with display names in their Descriptions, including
 * untreated and unknown semen; 0 is not a member.
 */
using System.ComponentModel;

namespace IxnoVan.Domain.Enums
{
    public enum SexingMethod
    {
        [Description("Sexcel")] Sexcel = 1,
        [Description("sexedULTRA™ 4M™")] SexedUltra4M = 2,
        [Description("Beltsville Sex Technology®")] SexBeltsvilleTechnology = 3,
        [Description("Spermvital®")] Spermvital = 4,
        [Description("Unbehandeltes Sperma")] Untreated = 5,
        [Description("Unbekannt")] UnknownSexingMethod = 6
    }
}
