/*
 * Relative API paths for the label base service. Templates with {0} take a key through
 * string.Format in the helpers below. For example, GetCowLabelRegistrationByProfileKeyUrl(42)
 * yields "/api/v1/profiles/42/LabelRegistrations/cow". GetToken and GetProfile take no
 * placeholder.
 */
namespace IxnoVan.LabelBaseService.Resources
{
  public static class OperationStringConstants
  {
    public const string GetToken = "/api/v1/Login/token";

    public const string GetProfile = "/api/v1/Profiles";

    public const string GetProductionSectors = "/api/v1/LabelOrganizations/{0}/productionsectors";

    /// <summary>
    /// Same path as PostCowLabelRegistration; only the HTTP verb used against it tells the history
    /// read from a registration.
    /// </summary>
    public const string GetNotificationHistory = "/api/v1/profiles/{0}/LabelRegistrations/cow";

    public const string PostSwineArrivalRegistry = "/api/v1/profiles/{0}/LabelRegistrations/pig";

    public const string PostCowLabelRegistration = "/api/v1/profiles/{0}/LabelRegistrations/cow";

    public const string PostCowLabelDeregistration = "/api/v1/profiles/{0}/LabelDeregistrations/cow";

    /// <summary>
    /// The int key is formatted with the current culture; a key of 7 gives
    /// "/api/v1/LabelOrganizations/7/productionsectors".
    /// </summary>
    public static string GetProductionSectorsByLabelOrgKeyUrl(int orgKey)
    {
      return string.Format(GetProductionSectors, orgKey);
    }

    public static string GetNotificationHistoryByProfileKeyUrl(int profileKey)
    {
      return string.Format(GetNotificationHistory, profileKey);
    }

    public static string GetSwineArrivalRegistryByProfileKeyUrl(int profileKey)
    {
      return string.Format(PostSwineArrivalRegistry, profileKey);
    }

    public static string GetCowLabelRegistrationByProfileKeyUrl(int profileKey)
    {
      return string.Format(PostCowLabelRegistration, profileKey);
    }

    public static string GetCowLabelDeregistrationByProfileKeyUrl(int profileKey)
    {
      return string.Format(PostCowLabelDeregistration, profileKey);
    }
  }
}
