using Acr.UserDialogs;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using FFImageLoading.Forms.Platform;
using IxteRia.Mobile.Droid.Services;
using IxteRia.Mobile.Interfaces;
using IxteRia.Mobile.Interfaces.MADInterfaces.Interfaces;
using PanCardView.Droid;
using Refractored.XamForms.PullToRefresh.Droid;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace IxteRia.Mobile.Droid
{
    /// <summary>
    /// Started by SplashActivity; sets up Xamarin.Forms, the packages the shared code uses and the
    /// platform services, then loads the shared App.
    /// </summary>
    [Activity(Label = "Prirodex Prepaid", Icon = "@drawable/ixteria_icon_256", Theme = "@style/MainTheme", ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation | ConfigChanges.UiMode | ConfigChanges.ScreenLayout | ConfigChanges.SmallestScreenSize)]
    public class MainActivity : FormsAppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The renderers look the toolbar up by Resource.Id.toolbar, so Forms inflates this layout.
            ToolbarResource = Resource.Layout.Toolbar;
            base.OnCreate(savedInstanceState);

            Xamarin.Essentials.Platform.Init(this, savedInstanceState);
            Forms.Init(this, savedInstanceState);
            Xamarin.FormsMaps.Init(this, savedInstanceState);
            Rg.Plugins.Popup.Popup.Init(this);
            XF.Material.Droid.Material.Init(this, savedInstanceState);
            UserDialogs.Init(this);
            CachedImageRenderer.Init(true);
            // Keeps the SVG assembly referenced for SvgCachedImage in the XAML.
            _ = typeof(FFImageLoading.Svg.Forms.SvgCachedImage);
            CardsViewRenderer.Preserve();
            PullToRefreshLayoutRenderer.Init();

            DependencyService.Register<IDeviceInfoService, DeviceInfoService>();
            DependencyService.Register<IAssetHelper, AssetHelper>();

            LoadApplication(new App());
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }
    }
}
