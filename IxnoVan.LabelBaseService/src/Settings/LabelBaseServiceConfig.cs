namespace IxnoVan.LabelBaseService.Settings
{
  /// <summary>
  /// Immutable connection settings: the URL, the open auth token and the label base token. The
  /// virtual getters allow overriding in a subclass.
  /// </summary>
  public class LabelBaseServiceConfig
  {
    public LabelBaseServiceConfig(
            string url,
            string openAuthToken,
            string labelBaseToken)
    {
      Url = url;
      OpenAuthToken = openAuthToken;
      LabelBaseToken = labelBaseToken;
    }

    public virtual string Url { get; }
    public virtual string OpenAuthToken { get; }
    public virtual string LabelBaseToken { get; }
  }
}
