/*
 * Wraps the Xamarin.Forms page dialogs behind IDialogService. Every call targets whatever page is
 * the application's main page at that moment.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace IxteRia.Mobile.Services.Dialog
{
    /// <summary>
    /// Alerts, confirmations, action sheets and toasts shown by Xamarin.Forms on the current page.
    /// </summary>
    public class DialogService : IDialogService
    {
        /// <summary>
        /// Read on each call rather than stored, so dialogs follow a main page that navigation has
        /// replaced.
        /// </summary>
        static Page CurrentPage => Application.Current.MainPage;

        public Task ShowAlertAsync(string message, string title, string buttonLabel)
        {
            // DisplayAlert takes the title first, so the arguments are reordered here.
            return CurrentPage.DisplayAlert(title, message, buttonLabel);
        }

        /// <summary>
        /// A toast does not wait for the user.
        /// </summary>
        public void ShowToast(string message, int duration = 5000)
        {
            // Marshalled to the main thread so background code can call it. The alert has no
            // title.
            Device.BeginInvokeOnMainThread(() => CurrentPage.DisplayAlert(null, message, "OK"));
        }

        public Task<bool> ShowConfirmAsync(string message, string title, string okLabel, string cancelLabel)
        {
            return CurrentPage.DisplayAlert(title, message, okLabel, cancelLabel);
        }

        public Task<string> SelectActionAsync(string message, string title, IEnumerable<string> options)
        {
            return SelectActionAsync(message, title, "Cancel", options);
        }

        public Task<string> SelectActionAsync(string message, string title, string cancelLabel, IEnumerable<string> options)
        {
            // No destructive button is offered. The returned text is the tapped option or the
            // cancel label.
            return CurrentPage.DisplayActionSheet(title, cancelLabel, null, options.ToArray());
        }
    }
}
