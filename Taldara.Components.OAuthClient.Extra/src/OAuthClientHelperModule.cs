/*
 * Registers the OAuth helper services and result types with Autofac. Services get one instance per
 * lifetime scope. Within a scope, the log-on, log-out, SAML and token classes therefore share one
 * facade setting, which shares one options setting, and options set there are seen by all of them.
 * Result types and the default OAuthClientResult wrappers are created anew on every resolve.
 */
using Autofac;
using Taldara.Components.OAuthClient.Extra.Abs;
using DrateRio.Xamarin.OAuthClient.Platforms.Common;
using DrateRio.Xamarin.OAuthClient.Platforms.Common.AccessToken;
using DrateRio.Xamarin.OAuthClient.Platforms.Common.OAuthClient;
using DrateRio.Xamarin.OAuthClient.Platforms.Common.SamlToken;
using IdentityModel.OidcClient;

namespace Taldara.Components.OAuthClient.Extra
{
    public class OAuthClientHelperModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            builder.RegisterType<OpenAuthClientOptionsSetting>()
                .As<IOpenAuthClientOptionsSetting<OAuthClientOptions>>()
                .InstancePerLifetimeScope();

            builder.RegisterType<OAuthClientFacadeFactory>()
                .As<IOAuthClientFacadeFactory>()
                .InstancePerLifetimeScope();

            // AuthenticationService is exposed only as IAuthenticationService. Resolving
            // ILogOnAuthentication or a similar interface therefore yields the dedicated class
            // registered below, not this aggregate.
            builder.RegisterType<AuthenticationService>()
                .As<IAuthenticationService>()
                .InstancePerLifetimeScope();

            builder.RegisterType<LogOnAuthentication>()
                .As<ILogOnAuthentication>()
                .InstancePerLifetimeScope();

            builder.RegisterType<LogOutAuthentication>()
                .As<ILogOutAuthentication>()
                .InstancePerLifetimeScope();

            builder.RegisterType<SamlProvider>()
                .As<ISamlProvider>()
                .InstancePerLifetimeScope();
            
            builder.RegisterType<AccessTokenProvider>()
                .As<IAccessTokenProvider>()
                .InstancePerLifetimeScope();

            builder.RegisterType<OAuthClientFacadeSetting>()
                .As<IOAuthClientFacadeSetting<IOAuthClientFacade>>()
                .InstancePerLifetimeScope();

            // Each of these wrappers is built with NoError and an empty message, as a fresh
            // instance on every resolve.
            builder.Register(c => new OAuthClientResult<ParsedSamlResponse>(OAuthErrorCode.NoError, string.Empty))
                .AsSelf()
                .InstancePerDependency();

            builder.Register(c => new OAuthClientResult<bool>(OAuthErrorCode.NoError, string.Empty))
                .AsSelf()
                .InstancePerDependency();

            builder.Register(c => new OAuthClientResult<LoginResult>(OAuthErrorCode.NoError, string.Empty))
                .AsSelf()
                .InstancePerDependency();

            builder.Register(c => new OAuthClientResult<ParsedAccessTokenResponse>(OAuthErrorCode.NoError, string.Empty))
                .AsSelf()
                .InstancePerDependency();

            // Autofac supplies the providers' Func factories from these registrations. Calling one
            // resolves the result class and passes the given wrapper to its constructor, matched
            // by type.
            builder.RegisterType<LoginAuthResult>()
                .As<ILoginAuthResult>()
                .InstancePerDependency();

            builder.RegisterType<LogoutAuthResult>()
                .As<ILogoutAuthResult>()
                .InstancePerDependency();

            builder.RegisterType<SamlResult>()
                .As<ISamlResult>()
                .InstancePerDependency();
            
            builder.RegisterType<AccessTokenAuthResult>()
                .As<IAccessTokenAuthResult>()
                .InstancePerDependency();
        }
    }
}
