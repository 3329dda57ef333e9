/*
 * Broker choices with German Descriptions; None is 0, so a default value means no program.
 */
using System.ComponentModel;

namespace IxnoVan.Domain.Enums
{
    public enum BrokerEnum
    {
        [Description("Kein Markenprogramm")]
        None = 0,

        [Description("Natura-Beef (Vianco)")]
        Vianco = 1,

        [Description("Natura-Beef (Viegut)")]
        Viegut = 2
    }
}
