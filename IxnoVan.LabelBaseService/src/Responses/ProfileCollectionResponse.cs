/*
 * Profiles returned by the profiles endpoint. Each profile carries contact data, a valmelin number
 * and the key of its label organization.
 */
using System.Collections.Generic;

namespace IxnoVan.LabelBaseService.Responses
{
  public class ProfileCollectionResponse : ResponseContractBase 
  {
    /// <summary>
    /// Has no initializer, unlike the other response collections, so it is null until it is
    /// assigned.
    /// </summary>
    public List<Profile> Collection { get; set; }
  }

  public class LabelOrganization
  {
    public int Key { get; set; }
  }

  public class Profile
  {
    public int Key { get; set; }

    public bool IsActive { get; set; }

    public int Language { get; set; }

    public int Title { get; set; }

    public string LastName { get; set; }
    public string Company { get; set; }
    public string FirstName { get; set; }
    /// <summary>
    /// A plain int here, while GetProfileAsync takes the valmelin number as int?.
    /// </summary>
    public int ValmelinNumber { get; set; }
    public string StreetName { get; set; }
    public string StreetNumber { get; set; }
    public string PostCode { get; set; }
    public string City { get; set; }
    public int Country { get; set; }
    public string Email { get; set; }

    /// <summary>
    /// A nested object that holds only the organization key.
    /// </summary>
    public LabelOrganization LabelOrganization { get; set; }
  }
}
