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

        static T Resolve<T>() => Locator.Instance.Resolve<T>();

        string CheckOnnet(string phone)
        {
            _app.State.Phone = phone;
            return HeadlessPlatform.Run(() => ONNetHelper.CheckOnnet(Resolve<ISettingsManager>(), Resolve<ISecurityManager>(), "ExtendedSplashViewModel"));
        }

        [Fact]
        public void J2_CheckOnnetTellsWhichSimThePhoneHolds()
        {
            var settings = Resolve<ISettingsManager>();
            settings.SetMSISDN("");

            Assert.Equal("OnnetProtected", CheckOnnet(AppFixture.Protected));
            Assert.Equal("", settings.GetMSISDN());
            Assert.Equal("NotOnnet", CheckOnnet(null));
            Assert.Equal("OnnetUnprotected", CheckOnnet(AppFixture.Unprotected));
            Assert.Equal(AppFixture.Unprotected, settings.GetMSISDN());
        }

        [Fact]
        public void J4_J5_SubscriptionBalancesAndFreeResources()
        {
            CheckOnnet(AppFixture.Unprotected);

            var details = HeadlessPlatform.Run(() => Resolve<IProductsManager>().GetSubscriptionDetailsAsync(AppFixture.Unprotected, "DashboardViewModel2"));
            var balance = HeadlessPlatform.Run(() => Resolve<IBillingManager>().GetBalanceAsync(AppFixture.Unprotected, "DashboardViewModel2"));
            var resources = HeadlessPlatform.Run(() => Resolve<IProductsManager>().GetFreeResourcesAsync(AppFixture.Unprotected, "DashboardViewModel2"));

            var subscriber = _app.State.Find(AppFixture.Unprotected);
            Assert.Equal(subscriber.Name, details.Payload.Name);
            Assert.Equal(_app.State.Airtime(AppFixture.Unprotected), balance.Balances.Sum(b => b.BalanceAmount), 2);
            var data = resources.Where(r => r.Service == "GPRS").ToList();
            Assert.NotEmpty(data);
            Assert.Equal(_app.State.DataBytes(AppFixture.Unprotected), data.Sum(r => r.SubscriberFreeResource.TotalRemainingAmount));
        }

        [Fact]
        public void J4_UnknownNumberIsAnError()
        {
            CheckOnnet(AppFixture.Unprotected);

            Assert.Throws<ExceptionWithPrirodexResponseCodes>(() => HeadlessPlatform.Run(() => Resolve<IProductsManager>().GetFreeResourcesAsync("0600000000", "DashboardViewModel2")));
        }

        [Fact]
        public void J7_EligibleBundlesAndPurchaseByAirtime()
        {
            CheckOnnet(AppFixture.Unprotected);
            var products = Resolve<IProductsManager>();

            var categories = HeadlessPlatform.Run(() => products.GetEligibleBundlesAsync(AppFixture.Unprotected, "BundlesViewModel"));
            var bundles = categories.SelectMany(c => (c.BundleTypes ?? Enumerable.Empty<Models.MADModels.Responses.GetEligibleBundlesResponse.BundleType>())
                .SelectMany(t => t.Bundles ?? new System.Collections.Generic.List<Models.MADModels.Responses.GetEligibleBundlesResponse.Bundle>())
                .Concat(c.Bundles ?? new System.Collections.Generic.List<Models.MADModels.Responses.GetEligibleBundlesResponse.Bundle>())).ToList();
            Assert.Contains(categories, c => c.Name.EndsWith("Bundles"));
            Assert.Contains(categories, c => c.BundleTypes?.Count > 0);
            Assert.All(bundles, b => Assert.False(string.IsNullOrEmpty(b.HuaweiRef)));

            var bundle = bundles.First();
            var before = _app.State.Airtime(AppFixture.Unprotected);
            var purchase = HeadlessPlatform.Run(() => products.PurchaseBundleAsync(AppFixture.Unprotected, bundle.HuaweiRef, "PaymentViewModel"));

            Assert.Equal(0, purchase.ResultCode);
            Assert.Equal(before - bundle.Price, _app.State.Airtime(AppFixture.Unprotected), 2);
        }

        [Fact]
        public void J7_PurchaseOnAShortBalanceIsRefused()
        {
            CheckOnnet(AppFixture.LowAirtime);
            var products = Resolve<IProductsManager>();
            var bundle = HeadlessPlatform.Run(() => products.GetEligibleBundlesAsync(AppFixture.LowAirtime, "BundlesViewModel"))
                .SelectMany(c => c.BundleTypes ?? new System.Collections.Generic.List<Models.MADModels.Responses.GetEligibleBundlesResponse.BundleType>())
                .SelectMany(t => t.Bundles).First(b => b.Price > _app.State.Airtime(AppFixture.LowAirtime));
            var before = _app.State.Airtime(AppFixture.LowAirtime);

            var refusal = Assert.Throws<ExceptionWithPrirodexResponseCodes>(() => HeadlessPlatform.Run(() => products.PurchaseBundleAsync(AppFixture.LowAirtime, bundle.HuaweiRef, "PaymentViewModel")));

            Assert.False(string.IsNullOrEmpty(refusal.Message));
            Assert.Equal(before, _app.State.Airtime(AppFixture.LowAirtime));
        }

        [Fact]
        public void J9_AirtimeMovesOnlyOnTheIssuedOtp()
        {
            CheckOnnet(AppFixture.Unprotected);
            var products = Resolve<IProductsManager>();
            var donorBefore = _app.State.Airtime(AppFixture.Unprotected);
            var recipientBefore = _app.State.Airtime(AppFixture.Protected);

            var initiated = HeadlessPlatform.Run(() => products.InitiateTransferAirtimePublicAsync(AppFixture.Unprotected, AppFixture.Unprotected, AppFixture.Protected, 10, "TransferAirtimeViewModel"));
            Assert.False(initiated.Payload.TransferAirtime);
            var otp = _app.State.GetOtp(AppFixture.Unprotected);

            Assert.ThrowsAny<System.Exception>(() => HeadlessPlatform.Run(() => products.CompleteTransferAirtimeAsync(otp == "000000" ? "111111" : "000000", AppFixture.Unprotected, "AirtimeTransferOTPViewModel")));
            Assert.Equal(donorBefore, _app.State.Airtime(AppFixture.Unprotected));

            HeadlessPlatform.Run(() => products.CompleteTransferAirtimeAsync(otp, AppFixture.Unprotected, "AirtimeTransferOTPViewModel"));
            Assert.Equal(donorBefore - 10, _app.State.Airtime(AppFixture.Unprotected), 2);
            Assert.Equal(recipientBefore + 10, _app.State.Airtime(AppFixture.Protected), 2);
        }
    }
}
