/*
 * Receives the browser redirect that comes back to the app on the ch.aldero.ixnovan URI scheme
 * after an OIDC sign-in. The intent filter lets browsable VIEW intents reach it, and NoHistory
 * keeps it off the back stack. The override returns the user to MainActivity.
 */
using Android.App;
using DrateRio.Xamarin.OAuthClient.Platforms.Android;

namespace IxnoVan.Droid
{
    [Activity(Label = "OidcCallbackActivity", NoHistory = true, Exported = true)]
    [IntentFilter(new[] { Android.Content.Intent.ActionView },
         Categories = new[] { Android.Content.Intent.CategoryDefault, Android.Content.Intent.CategoryBrowsable },
         DataScheme = "ch.aldero.ixnovan")]
    public class OidcCallbackActivity : OidcCallbackActivityBase
    {
        public override void StartMainActivity()
        {
            StartActivity(typeof(MainActivity));
        }
    }
}
