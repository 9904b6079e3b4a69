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

        /// <summary>The open alert (or popup text) that says this, answered with its first button.</summary>
        public static Dialog Alert() => HeadlessPlatform.Dialogs.Last();
    }
}
