/*
 * Female is 1 and Male is implicitly 2; 0 is not a member.
 */
using System.ComponentModel;

namespace IxnoVan.Domain.Enums
{
    public enum Gender
    {
        [Description("W")]
        Female = 1,

        [Description("M")]
        Male,
    }
}
