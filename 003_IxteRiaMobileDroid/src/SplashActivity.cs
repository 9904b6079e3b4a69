/*
 * Serves as the launcher activity: it shows the splash theme, makes the status bar transparent
 * where supported, and starts MainActivity.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using Android.Graphics;

namespace IxteRia.Mobile.Droid
{
    /// <summary>
    /// NoHistory removes this activity from the back stack once it is left, so Back from
    /// MainActivity does not return here.
    /// </summary>
    [Activity(Label = "Prirodex Prepaid", Icon = "@drawable/ixteria_icon_256", Theme = "@style/Theme.Splash", MainLauncher = true, NoHistory = true, ScreenOrientation = ScreenOrientation.Portrait)]
    public class SplashActivity : AppCompatActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // SetStatusBarColor exists only from API level 21, so older devices skip this block.
            if ((int)Build.VERSION.SdkInt >= 21)
            {
                Window.DecorView.SystemUiVisibility = StatusBarVisibility.Visible;
                Window.SetStatusBarColor(Color.Transparent);
            }
            InvokeMainActivity();
        }

        private void InvokeMainActivity()
        {
            Intent mainActivityIntent = new Intent(this, typeof(MainActivity));
            StartActivity(mainActivityIntent);
        }
    }
}
