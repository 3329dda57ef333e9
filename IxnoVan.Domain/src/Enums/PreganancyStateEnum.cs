/*
 * Pregnancy state with values 1 and 2; 0 is not a member.
 */
using System.ComponentModel;

namespace IxnoVan.Domain.Enums
{
    public enum PreganancyStateEnum
    {
        [Description("nicht tragend")] NonPregnant = 1,
        [Description("tragend")] Pregnant = 2
    }
}
