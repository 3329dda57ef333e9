/*
 * Eartag label types; Default is 0 and the SeldaDex swine type is 11.
 */
using System.ComponentModel;

namespace IxnoVan.Domain.Enums
{
    public enum LabelEartagType
    {
        [Description("Alpnach")]
        Default = 0,

        [Description("SeldaDex Ohrmarken")]
        SeldaDexSwineEarTags = 11,
    }
}
