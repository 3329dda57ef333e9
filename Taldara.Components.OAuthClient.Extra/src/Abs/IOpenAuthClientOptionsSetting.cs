namespace Taldara.Components.OAuthClient.Extra.Abs
{
    /// <summary>
    /// Holds the client options of the sign-in, set to the defaults or to given values.
    /// </summary>
    public interface IOpenAuthClientOptionsSetting<T>
    {
        T ClientOptions { get; }

        void SetDefaultOpenAuthClientOptions();

        void SetOpenAuthClientOptions(
            string authority,
            string clientId,
            string clientSecret,
            string samlTokenUri,
            string logoutRedirectUri,
            string redirectUri,
            string samlEndpointAddress);
    }
}
