/*
 * Picks one of three fixed strings by the server environment the injected setter reports, reading
 * it anew on each call so a changed environment applies at once.
 */
namespace VALMELIN.Base.Droid
{
    using System;
    using Taldara.Components.Utilities;
    using VALMELIN.Domain;

    public class ManufacturerBarn : IManufacturerBarn, IBarn
    {
        private const string DroidQs = "<QS_CLIENT_SECRET>";

        private const string DroidTest = "<TEST_CLIENT_SECRET>";

        private const string DroidProd = "<PROD_CLIENT_SECRET>";

        private readonly IServerEnvironmentSetter _setter;

        public ManufacturerBarn(IServerEnvironmentSetter setter)
        {
            // A null setter fails here rather than on the first GetStructure call.
            _setter = setter ?? throw new ArgumentNullException(nameof(setter));
        }

        public virtual string GetStructure()
        {
            switch (_setter.Environment)
            {
                case ServerEnvironment.Qs:
                    return DroidQs;
                case ServerEnvironment.Test:
                    return DroidTest;
                // Every environment except Qs and Test falls through to DroidProd.
                default:
                    return DroidProd;
            }
        }
    }
}
