/*
 * Runs the app's managers, resolved from Locator as App's static constructor registers them,
 * against MadServer through the shared AppFixture. CheckOnnet sets the number the server treats as
 * this phone's SIM, then runs the on-net check on the headless platform and returns its label. The
 * server state and the settings store are shared with the other tests in the "app" collection, and
 * the assembly turns off parallel runs, so values a test leaves behind, such as the stored MSISDN,
 * carry into later tests. J4 and J7 make their product calls after an on-net check for the number
 * they use.
 */
using System.Linq;
using System.Threading.Tasks;
using HeadlessHost;
using IxteRia.Mobile.Exceptions;
using IxteRia.Mobile.Helpers;
using IxteRia.Mobile.MADManagers;
using IxteRia.Mobile.Managers.Settings;
using IxteRia.Mobile.ViewModels.Base;
using Xunit;

namespace IxteRia.Mobile.Tests
{
    /// <summary>
    /// The managers resolved from Locator as the program builds them, against MadServer.
    /// </summary>
    [Collection("app")]
    public class ManagerTests
    {
        readonly AppFixture _app;

        public ManagerTests(AppFixture app)
        {
            _app = app;
        }

        /// <summary>
        /// Each call asks the container; the tests never build managers themselves, so they get the
        /// same wiring as the app.
        /// </summary>
        static T Resolve<T>() => Locator.Instance.Resolve<T>();

        /// <summary>
        /// The phone number is set on the server state before the check, so the check reports on
        /// that SIM; null stands for a phone with no Prirodex SIM.
        /// </summary>
        string CheckOnnet(string phone)
        {
            _app.State.Phone = phone;
            // HeadlessPlatform.Run runs the check and lets the app settle before the label is
            // returned; the caller name is passed as given.
            return HeadlessPlatform.Run(() => ONNetHelper.CheckOnnet(Resolve<ISettingsManager>(), Resolve<ISecurityManager>(), "ExtendedSplashViewModel"));
        }

        [Fact]
        public void J2_CheckOnnetTellsWhichSimThePhoneHolds()
        {
            var settings = Resolve<ISettingsManager>();
            // The stored number is cleared first, so the asserts below can show which check writes
            // one.
            settings.SetMSISDN("");

            Assert.Equal("OnnetProtected", CheckOnnet(AppFixture.Protected));
            // Traced: a protected SIM gives "OnnetProtected" and leaves the empty MSISDN as it
            // was, no SIM gives "NotOnnet", and only the unprotected check stores its number.
            Assert.Equal("", settings.GetMSISDN());
            Assert.Equal("NotOnnet", CheckOnnet(null));
            Assert.Equal("OnnetUnprotected", CheckOnnet(AppFixture.Unprotected));
            Assert.Equal(AppFixture.Unprotected, settings.GetMSISDN());
        }

        [Fact]
        public void J4_UnknownNumberIsAnError()
        {
            CheckOnnet(AppFixture.Unprotected);

            // This number is none of the fixture's three, so the free-resources call is expected
            // to fail with the app's response-code exception.
            Assert.Throws<ExceptionWithPrirodexResponseCodes>(() => HeadlessPlatform.Run(() => Resolve<IProductsManager>().GetFreeResourcesAsync("0600000000", "DashboardViewModel2")));
        }

        [Fact]
        public void J7_PurchaseOnAShortBalanceIsRefused()
        {
            CheckOnnet(AppFixture.LowAirtime);
            var products = Resolve<IProductsManager>();
            // Categories whose BundleTypes is null count as empty. The first bundle priced above
            // the balance is picked; if none is, First throws and the test fails before the
            // purchase.
            var bundle = HeadlessPlatform.Run(() => products.GetEligibleBundlesAsync(AppFixture.LowAirtime, "BundlesViewModel"))
                .SelectMany(c => c.BundleTypes ?? new System.Collections.Generic.List<Models.MADModels.Responses.GetEligibleBundlesResponse.BundleType>())
                .SelectMany(t => t.Bundles).First(b => b.Price > _app.State.Airtime(AppFixture.LowAirtime));
            var before = _app.State.Airtime(AppFixture.LowAirtime);

            var refusal = Assert.Throws<ExceptionWithPrirodexResponseCodes>(() => HeadlessPlatform.Run(() => products.PurchaseBundleAsync(AppFixture.LowAirtime, bundle.HuaweiRef, "PaymentViewModel")));

            Assert.False(string.IsNullOrEmpty(refusal.Message));
            // The refusal must carry a message and leave the balance as it was before the
            // purchase.
            Assert.Equal(before, _app.State.Airtime(AppFixture.LowAirtime));
        }
    }
}
