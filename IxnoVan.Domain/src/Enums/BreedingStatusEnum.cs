/*
 * Breeding status stages numbered 1 to 6, from no status to dried off, each with a German
 * Description; 0 is not a member.
 */
using System.ComponentModel;

namespace IxnoVan.Domain.Enums
{
    public enum BreedingStatusEnum
    {
        [Description("Kein Status")] NoStatus = 1,

        [Description("Zyklisch")] Cyclic = 2,

        [Description("Insemminiert")] Inseminated = 3,

        [Description("nicht tragend")] NotPregnant = 4,

        [Description("tragend")] Pregnant = 5,

        [Description("Trockengestellt")] DriedOff = 6
    }
}
