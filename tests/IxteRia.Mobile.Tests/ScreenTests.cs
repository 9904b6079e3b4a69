/*
 * Checks screens that are opened directly through the app's navigation service rather than by
 * taps, comparing their view models with the subscriber data in the shared fixture's State. Start
 * launches the app as a returning user and waits for the first screen, and Open navigates to a
 * view model and returns the resulting page's binding context. Tests that change State either
 * check it is unchanged after a refused step or restore it, as the password test does.
 */
using System;
using System.Linq;
using HeadlessHost;
using IxteRia.Mobile.Models.Enums;
using IxteRia.Mobile.Services.Navigation;
using IxteRia.Mobile.ViewModels;
using IxteRia.Mobile.ViewModels.Base;
using IxteRia.Mobile.ViewModels.CommandCentre.Manage;
using IxteRia.Mobile.ViewModels.CommandCentre.TopUp;
using IxteRia.Mobile.ViewModels.Tabs.Products;
using IxteRia.Mobile.ViewModels.Track.Orders;
using IxteRia.Mobile.ViewModels.Track.ProblemTracking;
using IxteRia.Mobile.ViewsVersion1;
using IxteRia.Mobile.ViewsVersion1.Tabs.Dashboard;
using Xunit;

namespace IxteRia.Mobile.Tests
{
    /// <summary>
    /// The screens no tap path reaches (J16–J26), opened through the app's navigation service as the
    /// host's `open` does, against MadServer.
    /// </summary>
    [Collection("app")]
    public class ScreenTests
    {
        /// <summary>
        /// Shared with every other test in the "app" collection; changes to its State outlive the
        /// test.
        /// </summary>
        readonly AppFixture _app;

        public ScreenTests(AppFixture app)
        {
            _app = app;
        }

        /// <summary>Starts the app on this phone as a returning user and waits for its first screen.</summary>
        void Start(string phone = AppFixture.Unprotected)
        {
            _app.StartReturning(phone);
            // The Protected number opens on ProtectedView instead of the dashboard.
            if (phone == AppFixture.Protected)
                Screen.WaitFor<ProtectedView>();
            else
                Screen.WaitFor<DashboardViewV2>();
        }

        /// <summary>Opens the view model's screen; null when the screen sent the user on.</summary>
        static T Open<T>() where T : ViewModelBase
        {
            // Navigation runs on the headless platform, so it has finished before Page is read.
            HeadlessPlatform.Run(() => Locator.Instance.Resolve<INavigationService>().NavigateToAsync<T>());
            // The cast gives null when navigation ended on another screen's view model.
            return Screen.Page.BindingContext as T;
        }

        /// <summary>The T&amp;C box ticked, the first airtime amount bought: the OTP screen.</summary>
        EmergencTopUpOTPViewModel BuyAirtimeAdvance()
        {
            var topUp = Open<EmergencyTopUpViewModel>();
            // Ticking the terms lets Buy go through with the first airtime amount, which is
            // selected by default.
            topUp.IsChecked = true;
            Screen.Run(topUp.BuyCommand);
            return Screen.ViewModel<EmergencTopUpOTPViewModel>();
        }

        [Fact]
        public void EmergencyEligibilityListsTheOffersOrSaysNotAvailable()
        {
            Start();
            var topUp = Open<EmergencyTopUpViewModel>();
            var offers = _app.State.Find(AppFixture.Unprotected).Emergency;

            // The airtime list must hold one "R"-prefixed entry per offer, compared after sorting
            // as text.
            Assert.Equal(offers.Airtime.Select(o => "R" + o.Amount).OrderBy(a => a), topUp.MainList.Select(i => i.amount));
            Screen.Run(topUp.DataCommand);
            // Each data offer must appear as an entry starting with its period, size and price.
            Assert.All(offers.Data, o => Assert.Contains(topUp.MainList, i => i.amount.StartsWith($"{o.Period} {o.BundleSize} (R{o.Amount}")));

            Start(AppFixture.Protected);
            Open<EmergencyTopUpViewModel>();
            // For the Protected subscriber, opening the screen ends on the unsuccessful view.
            Screen.WaitFor<EmergencyTopUpUnsuccessfullView>();
        }

        [Fact]
        public void EmergencyTopUpNeedsTheTermsAndTheFourDigitOtp()
        {
            Start();
            var topUp = Open<EmergencyTopUpViewModel>();
            Screen.Run(topUp.BuyCommand);
            // Buy without the terms ticked is refused with this popup.
            Assert.Equal("T's and C's not read.", Screen.Popup());

            var otp = BuyAirtimeAdvance();
            var code = _app.State.GetOtp(otp.PaymentModel.Reference);
            var loans = _app.State.Find(AppFixture.Unprotected).Loans.Count;
            Screen.EnterOtp(otp, code.Substring(0, 3));
            Screen.Run(otp.BuyCommand);
            Assert.Equal("Incorrect OTP Pin length", Screen.Popup());
            // A four-digit code chosen to differ from the issued one.
            Screen.EnterOtp(otp, code == "1234" ? "4321" : "1234");
            Screen.Run(otp.BuyCommand);
            Assert.Equal("please enter a valid OTP", Screen.Popup());

            // Neither refused attempt adds a loan in State.
            Assert.Equal(loans, _app.State.Find(AppFixture.Unprotected).Loans.Count);
        }

        [Fact]
        public void J16_J17_AdvanceIsCreditedAndListedInTheHistory()
        {
            Start();
            var before = _app.State.Airtime(AppFixture.Unprotected);
            var otp = BuyAirtimeAdvance();
            // The amount comes from the bundle title with the leading "R" removed, so "R10" gives
            // 10.
            var amount = double.Parse(otp.PaymentModel.BundleTitle.TrimStart('R'));
            Screen.EnterOtp(otp, _app.State.GetOtp(otp.PaymentModel.Reference));
            Screen.Run(otp.BuyCommand);
            Screen.WaitFor<EmergencyTopUpSuccessView>();
            Assert.Equal(before + amount, _app.State.Airtime(AppFixture.Unprotected), 2);

            var history = Open<EmergencyTopUpHistoryViewModel>();
            Screen.Run(history.ViewCommand);
            // Before any repayment the advance is listed with an amount one more than it, for
            // example R10 listed as 11, and a TotalAmount of 0.
            Assert.Contains(history.LoansInfo, l => l.Name == "Voice" && l.Amount == amount + 1 && l.TotalAmount == 0);
            foreach (var loan in _app.State.Find(AppFixture.Unprotected).Loans)
                loan.Paid = loan.Amount + loan.Fee;
            Screen.Run(history.ViewCommand);
            Assert.Contains(history.LoansInfo, l => l.Amount == amount + 1 && l.TotalAmount == amount + 1);

            var data = _app.State.DataBytes(AppFixture.Unprotected);
            var topUp = Open<EmergencyTopUpViewModel>();
            topUp.IsChecked = true;
            Screen.Run(topUp.DataCommand);
            // The State offer matching the bundle the screen selected gives the expected data
            // credit.
            var offer = _app.State.Find(AppFixture.Unprotected).Emergency.Data.Single(o => o.BundleSize == topUp.SelectedBundle.bundleName);
            Screen.Run(topUp.BuyCommand);
            otp = Screen.ViewModel<EmergencTopUpOTPViewModel>();
            Screen.EnterOtp(otp, _app.State.GetOtp(otp.PaymentModel.Reference));
            Screen.Run(otp.BuyCommand);
            Screen.WaitFor<EmergencyTopUpSuccessView>();
            Assert.Equal(data + offer.Gives.Remaining, _app.State.DataBytes(AppFixture.Unprotected));
        }

        [Fact]
        public void HistoryGoesBackSixMonthsAndAnEmptyRangeShowsTheEmptyPage()
        {
            Start();
            var history = Open<EmergencyTopUpHistoryViewModel>();
            // The earliest date offered is six months before today.
            Assert.Equal(DateTime.Today.AddMonths(-6), history.MinDate);

            // A single day five months back, in which the history lists nothing, ends on the empty
            // page.
            history.StartDate = history.EndDate = DateTime.Today.AddMonths(-5);
            Screen.Run(history.ViewCommand);

            Screen.WaitFor<EmptyHistoryView>();
        }

        [Fact]
        public void PasswordRulesHoldTheChangeBack()
        {
            Start();
            var subscriber = _app.State.Find(AppFixture.Unprotected);
            var current = subscriber.Password;
            var form = Open<UpdatePasswordViewModel>();
            form.OldPassword = current;
            form.Password = form.ConfirmPassword = "secret123";
            // A password without a capital letter breaks the rule.
            Assert.False(form.PasswordHasOneCapital);
            Screen.Run(form.UpdatePasswordCommand);
            form.Password = "Secret123";
            form.ConfirmPassword = "Secret124";
            // The mismatch message appears as soon as the two fields differ.
            Assert.Equal("Passwords do not match", form.PasswordErrorText);
            Screen.Run(form.UpdatePasswordCommand);
            form.ConfirmPassword = "Secret123";
            form.OldPassword = "";
            Screen.Run(form.UpdatePasswordCommand);
            // All three refused attempts stay on the form, and State keeps the old password.
            Assert.IsType<Views.UpdatePasswordView>(Screen.Page);
            Assert.Equal(current, subscriber.Password);

            form.OldPassword = current + "x";
            Screen.Run(form.UpdatePasswordCommand);
            // A wrong current password reaches the back end and is refused there.
            Assert.Equal("The current password you entered is incorrect.", Screen.Popup());
            Assert.Equal(current, subscriber.Password);
        }

        [Fact]
        public void J25_PasswordIsChanged()
        {
            Start();
            var subscriber = _app.State.Find(AppFixture.Unprotected);
            var current = subscriber.Password;
            var form = Open<UpdatePasswordViewModel>();
            form.OldPassword = current;
            form.Password = form.ConfirmPassword = "Secret123";
            Screen.Run(form.UpdatePasswordCommand);

            Assert.Equal("Your password has been changed.", Screen.Popup());
            Assert.Equal("Secret123", subscriber.Password);
            // Restored so that later tests in the shared fixture use the original password.
            subscriber.Password = current;
        }

        [Fact]
        public void PlaceSearchSuggestsAndPinsTheChosenPlace()
        {
            Start();
            var move = Open<LetsHelpYouMoveViewModel1>();
            // Setting Place starts the search; it runs on the platform so the suggestions are
            // filled in before they are read.
            HeadlessPlatform.Run(() => move.Place = "Sandton Rivonia");
            var sandton = _app.State.Places.Where(p => p.Description.Contains("Sandton")).ToList();
            // The suggestions are the State places containing "Sandton", in the same order.
            Assert.Equal(sandton.Select(p => p.Description), move.Places.Select(p => p.Description));

            HeadlessPlatform.Run(() => move.SelectedPlace = move.Places[1]);
            // Choosing a place leaves one pin, at that place's coordinates.
            var pin = Assert.Single(move.PinCollection);
            Assert.Equal(sandton[1].Lat, pin.Position.Latitude);
            Assert.Equal(sandton[1].Lng, pin.Position.Longitude);

            HeadlessPlatform.Run(() => move.Place = "Nowhere");
            // A search with no match clears the suggestions.
            Assert.Empty(move.Places);
        }

        [Fact]
        public void J19_ConfirmationNamesTheTickedBundle()
        {
            Start();
            var minutes = Open<MinutesBundlesViewModel>();
            minutes.Bundles[0].IsSelected = false;
            minutes.Bundles[1].IsSelected = true;
            // The first bundle is unticked and the second ticked, so the confirmation must name
            // the second.
            Screen.Run(minutes.NextCommand);

            Assert.Equal("Get Minutes All Networks Voice Bundles for " + minutes.Bundles[1].Description, Screen.ViewModel<TopUpConfirmationViewModel>().Description);
        }

        [Fact]
        public void J20_ProblemsAndOrdersFromTheBackEnd()
        {
            Start();
            var subscriber = _app.State.Find(AppFixture.Unprotected);
            var problems = Open<ProblemTrackingAndHistoryViewModel>();
            // Problem ids follow the case references in State, in the same order.
            Assert.Equal(subscriber.Cases.Select(c => c.Reference), problems.Problems.Select(p => p.Id));
            Assert.Equal(ProblemState.Solved, problems.Problems.Single(p => p.Status == "Resolved").ProblemState);
            Screen.Run(problems.GoToProblemTrackingHistoryDetailsPageCommand, problems.Problems[0]);
            Screen.Run(Screen.ViewModel<ProblemTrackingAndHistoryDetailsViewModel>().GotoProblemTrackingEnterDetailsPageCommand);
            // The same problem object is passed along to the enter-details screen.
            Assert.Same(problems.Problems[0], Screen.ViewModel<ProblemTrackingAndHistoryEnterDetailsViewModel>().Problem);

            var orders = Open<OrdersViewModel>();
            // The upper-case term finds the order whose offer name contains "Router", so the
            // search ignores case.
            orders.SearchTerm = "ROUTER";
            var router = Assert.Single(orders.Orders);
            Screen.Run(orders.GoToOrderDetailsPageCommand, router);
            Assert.Equal(subscriber.Orders.Single(o => o.OfferName.Contains("Router")).Number, Screen.ViewModel<OrderDetailsViewModel>().Order.Id);
        }

        [Fact]
        public void J26_ProductsCountsTheAssignedProducts()
        {
            Start();
            var products = Open<ProductsViewModel>();

            Assert.Equal(1, products.MobileCount);
            Assert.Equal(1, products.HomeCount);
            // The product names match the State products in the same order.
            Assert.Equal(_app.State.Find(AppFixture.Unprotected).Products.Select(p => p.Name), products.Products.Select(p => p.Name));
        }
    }
}
