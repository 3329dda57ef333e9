/*
 * Key under which the chosen animal list sort type is stored.
 */
namespace IxnoVan.User_Settings
{
    public static class SettingKeys
    {
        public const string AnimalListSortType = "AnimalListSortTypeKey";
    }
}
