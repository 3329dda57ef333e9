/*
 * Launcher activity with the splash theme that starts MainActivity at once; NoHistory keeps it off
 * the back stack, so back never returns here.
 */
using Android.App;
using Android.Content;
using Android.OS;

namespace IxnoVan.Droid {
    [Activity(Theme = "@style/Theme.Splash", MainLauncher = true, NoHistory = true, Icon = "@drawable/ic_launcher_sq", RoundIcon = "@drawable/ic_launcher_round")]
    public class SplashScreen : Activity {
        protected override void OnCreate(Bundle bundle) {
            base.OnCreate(bundle);
            StartActivity(typeof(MainActivity));
        }
    }
}
