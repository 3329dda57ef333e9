/*
 * Stored integer setting for the breeding organization used for births.
 */
namespace IxnoVan.User_Settings
{
    public interface IBirthBreedingOrganizationSetting
    {
        int BreedingOrganization { get; set; }
    }
}
