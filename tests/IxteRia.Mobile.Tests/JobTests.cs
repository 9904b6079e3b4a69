/*
 * Drives the app's tap paths from the dashboard to each job's end screen and compares what the
 * view models show with the subscriber data in the shared fixture's State. Each test starts the
 * app as a returning user through Dashboard, moves between screens with Screen.Run on view-model
 * commands, and reads the next screen's view model only after it appears. Balances are read from
 * State before the paying or crediting command runs, so each assertion checks an exact change.
 * State and the proxy address are shared by every test in the "app" collection, so tests that
 * change a subscriber's name or the proxy set them back in a finally block.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using IxteRia.Mobile.ViewModels;
using IxteRia.Mobile.ViewModels.CommandCentre.Manage;
using IxteRia.Mobile.ViewModels.CommandCentre.TopUp;
using IxteRia.Mobile.ViewModels.Tabs;
using IxteRia.Mobile.ViewModels.Tabs.Dashboard;
using IxteRia.Mobile.ViewsVersion1;
using IxteRia.Mobile.ViewsVersion1.Tabs.Dashboard;
using IxteRia.Mobile.ViewsVersion1.Tabs.GetHelp;
using Xunit;

namespace IxteRia.Mobile.Tests
{
    /// <summary>
    /// The jobs a tap path reaches, run from the dashboard through the view models as the program
    /// joins them, against MadServer.
    /// </summary>
    [Collection("app")]
    public class JobTests
    {
        /// <summary>
        /// Given by xUnit to every test in the "app" collection; its State and Proxy outlive a
        /// single test.
        /// </summary>
        readonly AppFixture _app;

        public JobTests(AppFixture app)
        {
            _app = app;
        }

        /// <summary>
        /// Starts the app on this phone as a returning user, with R150 main airtime, and waits for
        /// the dashboard.
        /// </summary>
        DashboardViewModel2 Dashboard(string phone = AppFixture.Unprotected)
        {
            // Needed because State is shared and earlier tests debit or credit this first balance;
            // without the reset, expected totals would depend on which tests ran first.
            _app.State.Find(phone).Balances[0].Amount = 150;
            _app.StartReturning(phone);
            // The view model is read only after the dashboard view is showing, so it cannot be one
            // left from an earlier screen.
            Screen.WaitFor<DashboardViewV2>();
            return Screen.ViewModel<DashboardViewModel2>();
        }

        /// <summary>Taps a dashboard tile.</summary>
        static void Tile(DashboardViewModel2 dashboard, string name) =>
            Screen.Run(dashboard.GotoSelectedPrepaidCommand, dashboard.Prepaids.Single(p => p.Name == name));

        [Fact]
        public void J4_DashboardShowsTitleAndBalancesAndRefreshes()
        {
            var dashboard = Dashboard();
            // The title joins the subscriber's name and phone number with " - ".
            Assert.Equal("Thandi - " + AppFixture.Unprotected, dashboard.Title);
            var airtime = dashboard.Adverts[0].DonutChart.Single(d => d.Title == "AIRTIME");
            // Compared to two decimal places.
            Assert.Equal(_app.State.Airtime(AppFixture.Unprotected), airtime.LeftValue, 2);
            var voice = _app.State.Find(AppFixture.Unprotected).Resources.Where(r => r.Service == "VOICE/VIDEO");
            // Voice resources kept in seconds are divided by 60 before summing, so a 600-second
            // resource counts as 10 minutes next to resources already in minutes.
            Assert.Equal(voice.Sum(r => r.Measure == "SECONDS" ? r.Remaining / 60 : r.Remaining), dashboard.Adverts[0].DonutChart.Single(d => d.Title == "MINUTES").LeftValue, 2);

            // State is changed after the dashboard has loaded, so the chart only matches after the
            // refresh reads the new amount again, for example 150 going to 143.
            _app.State.Find(AppFixture.Unprotected).Balances[0].Amount -= 7;
            Screen.Run(dashboard.RefreshCommand);

            Assert.Equal(_app.State.Airtime(AppFixture.Unprotected), dashboard.Adverts[0].DonutChart.Single(d => d.Title == "AIRTIME").LeftValue, 2);
        }

        [Fact]
        public void J4_BalancesLoadWhenTheSubscriberHasNoName()
        {
            var subscriber = _app.State.Find(AppFixture.Unprotected);
            var name = subscriber.Name;
            // A subscriber with no name must not stop the balances from loading.
            subscriber.Name = null;
            try
            {
                var dashboard = Dashboard();
                Assert.Contains(dashboard.Adverts[0].DonutChart, d => d.Title == "AIRTIME");
            }
            finally
            {
                // Restored even when an assertion fails, because later tests in the collection
                // expect the name in the dashboard title.
                subscriber.Name = name;
            }
        }

        [Fact]
        public void J4_RefreshWithoutTheBackEndEndsWithAnError()
        {
            var dashboard = Dashboard();
            // Binding port 0 lets the system choose a free loopback port; stopping the listener
            // straight away leaves nothing listening there, so every back-end request through the
            // proxy is refused.
            var closed = new TcpListener(IPAddress.Loopback, 0);
            closed.Start();
            var server = _app.Proxy.Address;
            _app.Proxy.Address = new Uri($"http://127.0.0.1:{((IPEndPoint)closed.LocalEndpoint).Port}");
            closed.Stop();
            try
            {
                Screen.Run(dashboard.RefreshCommand);
                // A refused connection must end in a popup, not in a hang or a crash.
                Assert.Contains("technical error", Screen.Popup());
            }
            finally
            {
                // Put back so that later tests in the collection reach the back end again.
                _app.Proxy.Address = server;
            }
        }

        [Fact]
        public void J5_DetailedUsageTabs()
        {
            var subscriber = _app.State.Find(AppFixture.Unprotected);
            // Sets the SMS resource's used amount in State before the balance screen loads, so the
            // SMS tab reads that value.
            subscriber.Resources.Single(r => r.Service == "SMS/MMS").Used = 0;
            Tile(Dashboard(), "View Balance");
            var usage = Screen.ViewModel<ViewModels.Tabs.Products.ViewDetailedUsageViewModel>();

            Screen.Run(usage.AirtimeCommand);
            // The airtime tab lists one entry per State balance, and its total is "R" followed by
            // the summed airtime.
            Assert.Equal(subscriber.Balances.Count, usage.Balances.Count);
            Assert.Equal("R" + _app.State.Airtime(AppFixture.Unprotected), usage.TotalAmount);
            Screen.Run(usage.DataCommand);
            Assert.Equal("DATA", usage.Usage.Title);
            // Each tab command replaces usage.Usage, so it is read again after every switch.
            Assert.Equal(subscriber.Resources.Count(r => r.Service == "GPRS"), usage.Usage.UsageBalances.Count);
            Screen.Run(usage.VoiceCommand);
            Assert.Equal("Min Left", usage.Usage.LeftText);
            Screen.Run(usage.SMSCommand);
            Assert.Equal(Models.Enums.UsageType.SMS, usage.Usage.UsageType);
            Assert.Equal("Anytime SMS", usage.Usage.UsageBalances.Single().Description);
        }

        [Fact]
        public void J6_AirtimeTopUpForAnotherNumberShowsTheUnpaidCardPage()
        {
            Tile(Dashboard(), "Airtime TopUp");
            var topUp = Screen.ViewModel<AirtimeBundlesViewModel>();
            Screen.Run(topUp.ChangeSelectedNumberCommand, topUp.Numbers.Single(n => n.Name == "Another Number"));
            // Choosing another number raises this notice; Screen.Popup reads and dismisses it.
            Assert.Equal("You are about to top up a different number.", Screen.Popup());
            // The number is typed with brackets and spaces, as a user would enter it.
            topUp.MobileNumber.Value = "(083) 765 4321";
            Screen.Run(topUp.ChangeSelectedCommand, topUp.Amounts.Single(a => a.Name == "R 20"));

            Screen.Run(topUp.NextCommand);
            var payment = Screen.ViewModel<AirtimePaymentViewModel>();
            // Brackets and spaces are stripped, so "(083) 765 4321" becomes "0837654321".
            Assert.Equal("0837654321", payment.PaymentModel.MobileNumber);
            Screen.Run(payment.BuyCommand);

            var page = Screen.ViewModel<WebViewModel1>().Airtimelink;
            // The R 20 choice shows up in the link as 2000, that is 20 × 100.
            Assert.Equal("https://apps.prirodex.example/fascis/public/air/prepaidApp?msisdn=0837654321&amount=2000", page);
        }

        [Fact]
        public void J6_OwnNumberChosenAfterTypingAnotherIsTheOneToppedUp()
        {
            Tile(Dashboard(), "Airtime TopUp");
            var topUp = Screen.ViewModel<AirtimeBundlesViewModel>();
            Screen.Run(topUp.ChangeSelectedNumberCommand, topUp.Numbers.Single(n => n.Name == "Another Number"));
            // Dismisses the notice from choosing another number before the flow goes on.
            Screen.Popup();
            topUp.MobileNumber.Value = "(083) 765 4321";
            // Switching back to the user's own number after typing another must drop the typed
            // number.
            Screen.Run(topUp.ChangeSelectedNumberCommand, topUp.Numbers.Single(n => n.Name == "Own Number"));

            Screen.Run(topUp.NextCommand);
            Assert.Equal(AppFixture.Unprotected, Screen.ViewModel<AirtimePaymentViewModel>().PaymentModel.MobileNumber);
        }

        [Fact]
        public void J7_BundleBoughtWithAirtime()
        {
            Tile(Dashboard(), "Data TopUp");
            var bundles = Screen.ViewModel<BundlesViewModel>();
            // Read before any purchase so the debit can be checked exactly.
            var before = _app.State.Airtime(AppFixture.Unprotected);
            // The prepaid is set as a property and the command runs without a parameter.
            bundles.SelectedPrepaid = bundles.Prepaids.Single(p => p.Name.Trim() == "Data");
            Screen.Run(bundles.ChangeSelectedPrepaidCommand);
            Screen.Run(bundles.ChangeSelectedBundleTypeCommand, bundles.BundleTypes.Single(t => t.Name == "Weekend"));
            // With the Weekend type and no bundle chosen, Next stays on the bundles screen and
            // shows an alert, which has to be answered before the flow can go on.
            Screen.Run(bundles.NextCommand);
            Assert.IsType<BundlesView>(Screen.Page);
            Assert.Equal("Please Select Your Bundle Types/Bundle!", Screen.Alert().Message);
            Screen.Alert().Answer("OK");

            Screen.Run(bundles.ChangeSelectedBundleTypeCommand, bundles.BundleTypes.Single(t => t.Name == "Daily"));
            // The last Daily bundle; its Amount is the expected airtime debit.
            var bundle = bundles.Bundles.Last();
            Screen.Run(bundles.ChangeSelectedBundleCommand, bundle);
            Screen.Run(bundles.NextCommand);
            Screen.Run(Screen.ViewModel<PaymentViewModel>().PaymentCommand);

            Screen.WaitFor<BundlesSuccessView>();
            Assert.Equal(before - bundle.Amount, _app.State.Airtime(AppFixture.Unprotected), 2);
        }

        [Fact]
        public void J7_CardPaymentShowsTheUnpaidPage()
        {
            Tile(Dashboard(), "Data TopUp");
            var bundles = Screen.ViewModel<BundlesViewModel>();
            var before = _app.State.Airtime(AppFixture.Unprotected);
            // Next is run with the screen's defaults, without choosing a prepaid or a bundle.
            Screen.Run(bundles.NextCommand);
            var payment = Screen.ViewModel<PaymentViewModel>();
            Screen.Run(payment.ChangeSelectedPaymentMethodCommand, payment.PaymentMethods.Single(m => m.Name == "Credit/Debit Card"));
            Screen.Run(payment.PaymentCommand);

            var page = Screen.ViewModel<DataWebViewModel>().Datalink;
            // Only the start of the link is checked, up to the spCode parameter.
            Assert.StartsWith("https://apps.operator.example/fascis/public/bp/prepaidApp?msisdn=" + AppFixture.Unprotected + "&spCode=", page);
            // Choosing card payment only builds the page link, so the airtime in State is
            // unchanged.
            Assert.Equal(before, _app.State.Airtime(AppFixture.Unprotected));
        }

        [Fact]
        public void J8_MoNiceDealWithOtp()
        {
            Tile(Dashboard(), "Mo'Nice");
            var deals = Screen.ViewModel<TelbemexViewModel>();
            Screen.WaitFor<TelbemexView>();
            var before = _app.State.Airtime(AppFixture.Unprotected);
            var data = _app.State.DataBytes(AppFixture.Unprotected);
            // The deal record in State matching the bundle the screen selected; it supplies the
            // price and the data the purchase should give.
            var deal = _app.State.Find(AppFixture.Unprotected).Deals.Single(d => d.Key == deals.SelectedBundle.Key);

            Screen.Run(deals.BuyCommand);
            var otp = Screen.ViewModel<TelbemexOTPViewModel>();
            // This OTP is looked up by the payment model's Reference, not by phone number.
            var code = _app.State.GetOtp(otp.PaymentModel.Reference);
            // Entering only the first three digits must be rejected on length before anything is
            // sent.
            Screen.EnterOtp(otp, code.Substring(0, 3));
            Screen.Run(otp.BuyCommand);
            Assert.Equal("Incorrect OTP Pin length", Screen.Popup());
            // Filling in the fourth box completes the code for the second attempt.
            otp.FourthInput = code.Substring(3, 1);
            Screen.Run(otp.BuyCommand);

            Screen.WaitFor<SuccessView>();
            Assert.Equal(before - deal.Price, _app.State.Airtime(AppFixture.Unprotected), 2);
            // Data grows by exactly what the deal gives, in bytes.
            Assert.Equal(data + deal.Gives.Remaining, _app.State.DataBytes(AppFixture.Unprotected));
        }

        [Fact]
        public void J9_TransferAirtimeWithTheIssuedOtp()
        {
            Tile(Dashboard(), "Transfer Airtime");
            var number = Screen.ViewModel<TransferAirtimeViewModel1>();
            // A number that is too short is rejected before the amount screen opens.
            number.MobileNumber.Value = "(083) 765";
            Screen.Run(number.NextCommand);
            Assert.Equal("Please enter a valid mobile number", Screen.Popup());
            number.MobileNumber.Value = "(083) 765 4321";
            Screen.Run(number.NextCommand);
            var amount = Screen.ViewModel<TransferAirtimeViewModel>();
            // Index 1 is the R20 amount here, matching the 20 checked below.
            Screen.Run(amount.ChangeSelectedTransferAmountCommand, amount.TransferAmounts[1]);
            var donor = _app.State.Airtime(AppFixture.Unprotected);
            // The typed number belongs to the Protected subscriber in State, who receives the
            // transfer.
            var recipient = _app.State.Airtime(AppFixture.Protected);
            Screen.Run(amount.TransferCommand);

            var otp = Screen.ViewModel<AirtimeTransferOTPViewModel>();
            // The transfer OTP is issued to the donor's phone number.
            var code = _app.State.GetOtp(AppFixture.Unprotected);
            Screen.EnterOtp(otp, code);
            Screen.Run(otp.NextCommand);

            Screen.WaitFor<AirtimeTransferSuccessView>();
            Assert.Equal(donor - 20, _app.State.Airtime(AppFixture.Unprotected), 2);
            Assert.Equal(recipient + 20, _app.State.Airtime(AppFixture.Protected), 2);
        }

        [Fact]
        public void J9_AmountChosenAfterGoingBackIsTheOneSent()
        {
            Tile(Dashboard(), "Transfer Airtime");
            var number = Screen.ViewModel<TransferAirtimeViewModel1>();
            number.MobileNumber.Value = "(083) 765 4321";
            Screen.Run(number.NextCommand);
            var amount = Screen.ViewModel<TransferAirtimeViewModel>();
            Screen.Run(amount.ChangeSelectedTransferAmountCommand, amount.TransferAmounts[1]);
            Screen.Run(amount.TransferCommand);
            Screen.ViewModel<AirtimeTransferOTPViewModel>();
            // Going back from the OTP screen to the amount screen, where a different amount is
            // chosen.
            Screen.Back();
            Screen.Run(amount.ChangeSelectedTransferAmountCommand, amount.TransferAmounts[2]);
            // Read after the first transfer was left unconfirmed, so only the second amount can be
            // debited.
            var donor = _app.State.Airtime(AppFixture.Unprotected);
            Screen.Run(amount.TransferCommand);

            var otp = Screen.ViewModel<AirtimeTransferOTPViewModel>();
            Screen.EnterOtp(otp, _app.State.GetOtp(AppFixture.Unprotected));
            Screen.Run(otp.NextCommand);

            Screen.WaitFor<AirtimeTransferSuccessView>();
            // Index 2 is R50 here; the check shows that the amount chosen after going back is the
            // one sent.
            Assert.Equal(donor - 50, _app.State.Airtime(AppFixture.Unprotected), 2);
        }

        [Fact]
        public void J9_WrongOtpMovesNothing()
        {
            Tile(Dashboard(), "Transfer Airtime");
            var number = Screen.ViewModel<TransferAirtimeViewModel1>();
            number.MobileNumber.Value = "(083) 765 4321";
            Screen.Run(number.NextCommand);
            Screen.Run(Screen.ViewModel<TransferAirtimeViewModel>().TransferCommand);
            var donor = _app.State.Airtime(AppFixture.Unprotected);

            var otp = Screen.ViewModel<AirtimeTransferOTPViewModel>();
            // Picks a six-digit code that is certain to differ from the one issued.
            var wrong = _app.State.GetOtp(AppFixture.Unprotected) == "123456" ? "654321" : "123456";
            Screen.EnterOtp(otp, wrong);
            Screen.Run(otp.NextCommand);

            Assert.Equal("The OTP entered is incorrect", Screen.Popup());
            // A wrong OTP leaves the donor's airtime exactly as it was.
            Assert.Equal(donor, _app.State.Airtime(AppFixture.Unprotected));
        }

        [Fact]
        public void J10_TransferDataWithTheIssuedOtp()
        {
            Tile(Dashboard(), "Transfer Data");
            var number = Screen.ViewModel<TransferDataBundlesViewModel1>();
            // This number belongs to the LowAirtime subscriber in State.
            number.MobileNumber.Value = "(071) 987 6543";
            Screen.Run(number.NextCommand);
            var amounts = Screen.ViewModel<TransferDataBundlesViewModel2>();
            var hundred = amounts.Prepaids.Single(p => p.Name == "100MB");
            Screen.Run(amounts.ChangeSelectedTransferAmountCommand, hundred);
            var donor = _app.State.DataBytes(AppFixture.Unprotected);
            var recipient = _app.State.DataBytes(AppFixture.LowAirtime);
            Screen.Run(amounts.TransferCommand);

            var otp = Screen.ViewModel<DataTransferOTPViewModel>();
            var code = _app.State.GetOtp(AppFixture.Unprotected);
            Screen.EnterOtp(otp, code);
            Screen.Run(otp.NextCommand);

            Screen.WaitFor<DataTransferSuccessView>();
            // 100MB is counted as 100 × 1024 × 1024 = 104,857,600 bytes, moved from donor to
            // recipient.
            Assert.Equal(donor - 100 * 1024 * 1024, _app.State.DataBytes(AppFixture.Unprotected));
            Assert.Equal(recipient + 100 * 1024 * 1024, _app.State.DataBytes(AppFixture.LowAirtime));
        }

        [Fact]
        public void J11_VoucherCreditsOnce()
        {
            var dashboard = Dashboard();
            Tile(dashboard, "Load Vouchers");
            var voucher = Screen.ViewModel<RedeemVoucherViewModel>();
            var before = _app.State.Airtime(AppFixture.Unprotected);
            // Splits a 16-digit voucher number into the four 4-digit boxes.
            void Enter(string number)
            {
                voucher.FirstInput = number.Substring(0, 4);
                voucher.SecondInput = number.Substring(4, 4);
                voucher.ThirdInput = number.Substring(8, 4);
                voucher.FourthInput = number.Substring(12, 4);
            }

            Screen.Run(voucher.ChangeSelectedNumberCommand, voucher.Numbers.Single(n => n.Name == "Another Number"));
            Assert.Equal("Your about to top up a different number.", Screen.Popup());
            voucher.MobileNumber.Value = "(082) 123 4567";
            Enter("5555666677778888");
            // Shortening the last box leaves 15 digits, which must be rejected.
            voucher.FourthInput = "888";
            Screen.Run(voucher.RedeemCommand);
            Assert.Equal("voucher incorrect", Screen.Popup());

            Enter("5555666677778888");
            Screen.Run(voucher.RedeemCommand);
            // The first valid redeem loads R100.
            Assert.Contains("R100.00 has been loaded", Screen.Popup());
            Assert.Equal(before + 100, _app.State.Airtime(AppFixture.Unprotected), 2);
            Enter("5555666677778888");
            Screen.Run(voucher.RedeemCommand);
            // Redeeming the same number again is refused and credits nothing more.
            Assert.Equal("This voucher has already been used.", Screen.Popup());
            Assert.Equal(before + 100, _app.State.Airtime(AppFixture.Unprotected), 2);
        }

        [Fact]
        public void J11_OwnNumberChosenAfterTypingAnotherIsTheOneCredited()
        {
            Tile(Dashboard(), "Load Vouchers");
            var voucher = Screen.ViewModel<RedeemVoucherViewModel>();
            var own = _app.State.Airtime(AppFixture.Unprotected);
            var other = _app.State.Airtime(AppFixture.Protected);
            Screen.Run(voucher.ChangeSelectedNumberCommand, voucher.Numbers.Single(n => n.Name == "Another Number"));
            Screen.Popup();
            voucher.MobileNumber.Value = "(083) 765 4321";
            // Going back to the own number after typing another makes the subscriber's own number
            // the one credited.
            Screen.Run(voucher.ChangeSelectedNumberCommand, voucher.Numbers.Single(n => n.Name == "Own Number"));
            (voucher.FirstInput, voucher.SecondInput, voucher.ThirdInput, voucher.FourthInput) = ("1111", "2222", "3333", "4444");

            Screen.Run(voucher.RedeemCommand);
            Assert.Contains("has been loaded", Screen.Popup());
            // The voucher loads 50 onto the own number, and the other number's airtime is
            // untouched.
            Assert.Equal(own + 50, _app.State.Airtime(AppFixture.Unprotected), 2);
            Assert.Equal(other, _app.State.Airtime(AppFixture.Protected), 2);
        }

        [Fact]
        public void J12_J13_HelpLinksOpenAndSmsUsShows()
        {
            // Console output is captured because the app writes an "[open]" line for each external
            // link it opens.
            var output = new StringWriter();
            var console = System.Console.Out;
            System.Console.SetOut(output);
            try
            {
                Screen.Run(Dashboard().MoreCommand);
                var help = Screen.ViewModel<GetHelpViewModel>();
                Screen.Run(help.GotoSelectedMenuItemCommand, help.GetHelpMenuItems.Single(i => i.Title == "Check Coverage"));
                Screen.Run(help.GotoSelectedMenuItemCommand, help.GetHelpMenuItems.Single(i => i.Title == "Talk To Us"));
                var talk = Screen.ViewModel<TalkToUsViewModel>();
                Screen.Run(talk.SelectGetHelpMenuItemCommand, talk.GetHelpMenuItems.Single(i => i.Title == "Email"));
                Screen.Run(talk.SelectGetHelpMenuItemCommand, talk.GetHelpMenuItems.Single(i => i.Title == "SMS"));
            }
            finally
            {
                // Restored in finally so that later tests do not write into this capture.
                System.Console.SetOut(console);
            }

            // Choosing SMS navigates inside the app rather than opening a link.
            Assert.IsType<ViewsVersion1.Tabs.GetHelp.SMSUsView>(Screen.Page);
            // Check Coverage opens a web link, and Email opens a mailto link.
            Assert.Contains("[open] https://", output.ToString());
            Assert.Contains("[open] mailto:", output.ToString());
        }

        [Fact]
        public void J14_RoamingChangeNeedsTheTermsTicked()
        {
            Screen.Run(Dashboard().MoreCommand);
            var help = Screen.ViewModel<GetHelpViewModel>();
            Screen.Run(help.GotoSelectedMenuItemCommand, help.GetHelpMenuItems.Single(i => i.Title == "Roaming Status"));
            var roaming = Screen.ViewModel<RoamingStatusViewModel>();
            var option = roaming.RoamingList.First(o => o.Value == "SMS_only");
            Screen.Run(roaming.ChangeAmountsCommand, option);

            // Without the terms ticked, Next stays on the roaming screen.
            Screen.Run(roaming.NextCommand);
            Assert.IsType<RoamingStatusView>(Screen.Page);

            roaming.IsChecked = true;
            Screen.Run(roaming.NextCommand);
            Screen.Run(Screen.ViewModel<RoamingChangeStatusViewModel>().SuccessCommand);

            Screen.WaitFor<RoamingStatusSuccessView>();
            // The chosen option's Value is what State records for the subscriber.
            Assert.Equal("SMS_only", _app.State.Find(AppFixture.Unprotected).Roaming);
        }

        [Fact]
        public void J14_IneligibleNumberReachesTheNotEligiblePage()
        {
            // The LowAirtime subscriber is not eligible, so the same steps end on the not-eligible
            // page.
            Screen.Run(Dashboard(AppFixture.LowAirtime).MoreCommand);
            var help = Screen.ViewModel<GetHelpViewModel>();
            Screen.Run(help.GotoSelectedMenuItemCommand, help.GetHelpMenuItems.Single(i => i.Title == "Roaming Status"));
            var roaming = Screen.ViewModel<RoamingStatusViewModel>();
            roaming.IsChecked = true;
            Screen.Run(roaming.NextCommand);
            Screen.Run(Screen.ViewModel<RoamingChangeStatusViewModel>().SuccessCommand);

            Screen.WaitFor<RoamingNotEligibleView>();
        }

        [Fact]
        public void J15_EmergencyTileIsComingSoon()
        {
            Tile(Dashboard(), "Emergency TopUp");

            // The tile shows a notice instead of opening a screen.
            Assert.StartsWith("We are working to make this available", Screen.Popup());
        }
    }
}
