/*
 * Builds the dependency container once in the static constructor, so the instance constructor can
 * resolve the navigation service from it. Each construction loads the XAML, initialises Material
 * and picks the first page from version tracking, and OnStart starts App Center analytics and
 * crash reporting.
 */
using System.Threading.Tasks;
using IxteRia.Mobile.Services.Navigation;
using IxteRia.Mobile.ViewModels;
using IxteRia.Mobile.ViewModels.Base;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
using XF.Material.Forms;


namespace IxteRia.Mobile
{
    public partial class App : Application
    {
        static App()
        {
            // A static constructor runs before the first instance is created, so the Locator is
            // built before InitNavigation resolves from it.
            BuildDependencies();
        }

        public App()
        {
            InitializeComponent();
            Material.Init(this);
            InitNavigation();
        }

        public static void BuildDependencies()
        {
            // Build the DI dependencies
            Locator.Instance.Build();
        }

        Task InitNavigation()
        {
            var navigationService = Locator.Instance.Resolve<INavigationService>();
            // Track records this launch before IsFirstLaunchEver is read. For example, a fresh
            // install opens GetStartedViewModel, and every later launch opens
            // ExtendedSplashViewModel.
            VersionTracking.Track();
            return VersionTracking.IsFirstLaunchEver
                       ? navigationService.NavigateToAsync<GetStartedViewModel>()
                       : navigationService.NavigateToAsync<ExtendedSplashViewModel>();
        }

        /// <summary>
        /// App Center is started here with Analytics and Crashes enabled.
        /// </summary>
        protected override void OnStart()
        {
            // Handle when your app starts
            // App Center implementation

            AppCenter.Start($"APP_CENTER_SECRET_PLACEHOLDER", typeof(Analytics), typeof(Crashes));
        }

        protected override void OnSleep()
        {
        }

        protected override void OnResume()
        {
        }
    }
}
