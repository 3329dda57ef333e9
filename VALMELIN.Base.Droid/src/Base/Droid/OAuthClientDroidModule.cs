namespace VALMELIN.Base.Droid
{
    using Autofac;
    using DrateRio.Xamarin.OAuthClient.Platforms.Android;
    using Taldara.Components.OAuthClient.Extra;
    using IdentityModel.OidcClient.Browser;

    /// <summary>
    /// OAuthClient droid module.
    /// </summary>
    public class OAuthClientDroidModule : OAuthClientHelperModule
    {
        /// <summary>
        /// Loads the specified builder.
        /// Builds the libs of OAuthclient.
        /// Use ChromeCustome Tab
        /// </summary>
        /// <param name="builder">Builder.</param>
        protected override void Load(ContainerBuilder builder)
        {
            // register to the Browser int he app
            builder.RegisterType<ChromeCustomTabsBrowser>()
                  .As<IBrowser>()
                  .InstancePerLifetimeScope();

            // Register the Android browser before calling the base module. Autofac lets a later
            // registration win, so the base module can still replace this IBrowser.
            base.Load(builder);
        }
    }
}
