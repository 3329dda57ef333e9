/*
 * Reasons an animal exits, with values 0 to 8 plus Other at 99, which leaves 9 to 98 free. Each
 * Description holds a key rather than display text: SC_EXIT_REASON_n_Description with n equal to
 * the member's value, except NotDefined, which uses NotDefined_Description.
 */
using IxnoVan.Localizations;
using System.ComponentModel;

namespace IxnoVan.Domain.Enums
{
    public enum ExitReason
    {
        [Description("NotDefined_Description")]
        NotDefined = 0,

        [Description("SC_EXIT_REASON_1_Description")]
        StomachDisorder = 1,

        [Description("SC_EXIT_REASON_2_Description")]
        InsufficientFertility = 2,

        [Description("SC_EXIT_REASON_3_Description")]
        CalvingDisorder = 3,

        [Description("SC_EXIT_REASON_4_Description")]
        UdderDisease = 4,

        [Description("SC_EXIT_REASON_5_Description")]
        ClawDisease = 5,

        [Description("SC_EXIT_REASON_6_Description")]
        InadequatePerformance = 6,

        [Description("SC_EXIT_REASON_7_Description")]
        Accident = 7,

        [Description("SC_EXIT_REASON_8_Description")]
        AgeRemountingHerd = 8,

        [Description("SC_EXIT_REASON_99_Description")]
        Other = 99,
    }
}
