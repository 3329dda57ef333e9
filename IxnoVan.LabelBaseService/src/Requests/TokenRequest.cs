namespace IxnoVan.LabelBaseService.Requests
{
  /// <summary>
  /// Values are fixed by the constructor; ValmelinNumber may be null.
  /// </summary>
  public class TokenRequest
  {
    public TokenRequest(
      int role,
      string clientApiKey,
      int? valmelinNumber)
    {
      Role = role;
      ClientApiKey = clientApiKey;
      ValmelinNumber = valmelinNumber;
    }

    public virtual int Role { get; }
    public virtual string ClientApiKey { get; }
    public virtual int? ValmelinNumber { get; }
    /// <summary>
    /// No constructor parameter sets this, so it is always null here.
    /// </summary>
    public virtual int? LabelOrganizationKey { get; }
  }
}
