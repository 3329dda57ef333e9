/*
 * Stored flag that records whether the current user has the guest role.
 */
namespace IxnoVan.User_Settings
{
    public interface IGuestRoleSetting
    {
        bool HasGuestRole { get; set; }
    }
}
