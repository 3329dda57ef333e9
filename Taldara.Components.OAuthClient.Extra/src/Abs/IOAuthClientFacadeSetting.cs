namespace Taldara.Components.OAuthClient.Extra.Abs
{
    /// <summary>
    /// Supplies the facade built from the current client options.
    /// </summary>
    public interface IOAuthClientFacadeSetting<T>
    {
        T Value { get; }
    }
}
