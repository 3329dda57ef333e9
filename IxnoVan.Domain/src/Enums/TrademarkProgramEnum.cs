/*
 * Trademark programs with German Descriptions; None is 0 and VkmaNatura jumps to 7, leaving 3 to 6
 * unused.
 */
using System.ComponentModel;

namespace IxnoVan.Domain.Enums
{
    public enum TrademarkProgramEnum
    {
        [Description("Kein Markenprogramm")]
        None = 0,

        [Description("Natura-Veal")]
        NaturaVeal = 1,

        [Description("Natura-Beef")]
        NaturaBeef = 2,

        [Description("VKMA-Natura")]
        VkmaNatura = 7
    }
}
