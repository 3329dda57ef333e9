namespace IxnoVan.Enums
{
    /// <summary>
    /// Where the app start left the session. The default (NoLogin) is none of the states that
    /// AppStatusInitializer sets, so a start that never set one is seen as such.
    /// </summary>
    public enum AppStartStatus
    {
        NoLogin,
        NoToken,
        NeedToLogin,
        UserLoggedOffline,
        ExistingLoginCredentialNotAuthorized,
        ExistingLoginCredentialAuthorized,
        LoginCredentialChanged
    }
}
