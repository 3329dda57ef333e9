/*
 * Estrus categories for ordering an inseminator; 4 is skipped, so DoctorOrder is 5.
 */
using System.ComponentModel;

namespace IxnoVan.Domain.Enums
{
    public enum InseminatorOrderingEstrusCategory
    {
        [Description("schwach")] Weak = 1,
        [Description("normal")] Normal = 2,
        [Description("stark")] Strong = 3,
        [Description("Tierarztauftrag")] DoctorOrder = 5
    }
}
