/*
 * Encodes an animal's sex as 1 or 2, so a default value of 0 has no name.
 */
namespace VALMELIN.AnimalTracing
{
    public enum Gender
    {
        Female = 1,
        Male = 2,
    }
}
