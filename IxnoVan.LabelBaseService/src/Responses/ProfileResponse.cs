namespace IxnoVan.LabelBaseService.Responses
{
  /// <summary>
  /// Wraps the resolved profile key; the parameterless constructor leaves Key null.
  /// </summary>
  public class ProfileResponse
  {
    public ProfileResponse(int? key)
    {
      Key = key;
    }

    public ProfileResponse()
    {
    }

    public int? Key { get; }
  }
}
