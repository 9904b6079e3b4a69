/*
 * Drives the app's start on the headless phone: each test sets the number MadServer gives the SIM
 * and a new preferences file, then starts App and checks which page it reaches. A new, empty file
 * makes the start a first launch, so App shows the welcome page, and its NextCommand leads on to
 * the splash and its routing. The server state is shared through AppFixture, so a test that
 * changes it sets it back.
 */
using System.IO;
using IxteRia.Mobile.Controls;
using IxteRia.Mobile.ViewModels;
using IxteRia.Mobile.Views;
using IxteRia.Mobile.ViewsVersion1;
using IxteRia.Mobile.ViewsVersion1.Tabs.Dashboard;
using Xunit;

namespace IxteRia.Mobile.Tests
{
    /// <summary>
    /// The start: App, the first-run welcome, and the splash routing the three kinds of SIM.
    /// </summary>
    [Collection("app")]
    public class StartTests
    {
        readonly AppFixture _app;

        public StartTests(AppFixture app)
        {
            _app = app;
        }

        [Fact]
        public void J1_FirstStartWelcomesALaterStartGoesToTheSplash()
        {
            _app.State.Phone = AppFixture.Unprotected;
            var first = _app.NewPreferences();
            Screen.Start();
            Assert.IsType<GetStartedView>(Screen.Page);

            // The copy sits at a new path, so VersionTracking tracks again, but the launch the
            // first start recorded is in it, so this start is not a first launch and goes to the
            // splash.
            File.Copy(first, _app.NewPreferences());
            Screen.Start();
            Assert.IsType<ExtendedSplashView>(Screen.Page);
            Screen.WaitFor<DashboardViewV2>();
        }

        [Fact]
        public void J2_UnprotectedSimReachesTheDashboard()
        {
            _app.State.Phone = AppFixture.Unprotected;
            _app.NewPreferences();
            Screen.Start();

            Screen.Run(Screen.ViewModel<GetStartedViewModel>().NextCommand);

            Screen.WaitFor<DashboardViewV2>();
            // The dashboard title is expected to join the subscriber's name and the number with "
            // - ".
            Assert.Equal("Thandi - " + AppFixture.Unprotected, Screen.ViewModel<ViewModels.Tabs.Dashboard.DashboardViewModel2>().Title);
        }

        [Fact]
        public void J2_J3_ProtectedSimIsUnprotectedOnProceed()
        {
            _app.State.Phone = AppFixture.Protected;
            _app.NewPreferences();
            Screen.Start();
            Screen.Run(Screen.ViewModel<GetStartedViewModel>().NextCommand);

            Screen.WaitFor<ProtectedView>();
            Screen.Run(Screen.ViewModel<ProtectedViewModel>().ProceedCommand);

            Screen.WaitFor<SuccessUnprotectingSIMView>();
            // Proceed sets the SIM's security level to "0" on the server; the next line puts back
            // "1", so later tests still find a protected SIM.
            Assert.Equal("0", _app.State.Find(AppFixture.Protected).SecurityLevel);
            _app.State.Find(AppFixture.Protected).SecurityLevel = "1";
        }

        [Fact]
        public void J2_NoPrirodexSimShowsTheNotice()
        {
            // With no phone number, the server reports no Prirodex SIM and the splash routes to
            // the notice.
            _app.State.Phone = null;
            _app.NewPreferences();
            Screen.Start();
            Screen.Run(Screen.ViewModel<GetStartedViewModel>().NextCommand);

            Screen.WaitFor<NotificationView>();
        }
    }
}
