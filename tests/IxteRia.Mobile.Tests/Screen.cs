using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Input;
using HeadlessHost;
using Xamarin.Forms;

namespace IxteRia.Mobile.Tests
{
    /// <summary>
    /// What the tests do on the phone: start the app, run a command of the page on screen, and wait
    /// for a page.
    /// </summary>
    static class Screen
    {
        public static Page Page => HeadlessPlatform.CurrentPage;

        public static T ViewModel<T>() => (T)Page.BindingContext;

        public static void Start() => HeadlessPlatform.Start(() => new App());

        /// <summary>Runs a command as a tap on its button does, then lets the app settle.</summary>
        public static void Run(ICommand command, object parameter = null) => HeadlessPlatform.Run(() => command.Execute(parameter));

        /// <summary>Goes back a page, as the phone's back key does.</summary>
        public static void Back() => HeadlessPlatform.Run(() => Page.Navigation.PopAsync());

        /// <summary>Pumps the app until a page of type T is on screen.</summary>
        public static T WaitFor<T>() where T : Page
        {
            var clock = Stopwatch.StartNew();
            while (!(Page is T))
            {
                if (clock.Elapsed > TimeSpan.FromSeconds(30))
                    throw new TimeoutException($"{typeof(T).Name} not shown; on screen: {Page?.GetType().Name} {(Page?.BindingContext as ViewModels.ExtendedDialogControlViewModel)?.Description}");
                HeadlessPlatform.RunUntilIdle();
            }
            return (T)Page;
        }

        /// <summary>The alert waiting for an answer.</summary>
        public static Dialog Alert() => HeadlessPlatform.Dialogs.Last();

        /// <summary>The text of the popup on screen; the popup is then closed.</summary>
        public static string Popup()
        {
            WaitFor<Controls.ExtendedDialogControl>();
            var text = ViewModel<ViewModels.ExtendedDialogControlViewModel>().Description;
            HeadlessPlatform.Run(() => Page.Navigation.PopModalAsync());
            return text;
        }

        /// <summary>Types a code into the OTP boxes, one digit a box.</summary>
        public static void EnterOtp(object otpViewModel, string code)
        {
            var boxes = new[] { "FirstInput", "SecondInput", "ThirdInput", "FourthInput", "FifthInput", "SixthInput" };
            for (var i = 0; i < code.Length; i++)
                otpViewModel.GetType().GetProperty(boxes[i]).SetValue(otpViewModel, code.Substring(i, 1));
        }
    }
}
