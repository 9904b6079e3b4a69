/*
 * Declares the app's user-facing dialogs: awaited alerts, confirmations and action pickers, plus a
 * toast that returns void and so cannot be awaited.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace IxteRia.Mobile.Services.Dialog
{
    public interface IDialogService
    {
        Task ShowAlertAsync(string message, string title, string buttonLabel);
        /// <summary>
        /// When no duration is passed, it defaults to 5000.
        /// </summary>
        void ShowToast(string message, int duration = 5000);
        Task<bool> ShowConfirmAsync(string message, string title, string okLabel, string cancelLabel);
        Task<string> SelectActionAsync(string message, string title, IEnumerable<string> options);
        Task<string> SelectActionAsync(string message, string title, string cancelLabel, IEnumerable<string> options);
    }
}
