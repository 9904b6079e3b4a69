using System.Diagnostics;
using System.Threading.Tasks;
using System.Windows.Input;
using IxteRia.Mobile.ViewModels.Base;
using IxteRia.Mobile.Utils;

namespace IxteRia.Mobile.ViewModels
{
    /// <summary>
    /// Screen whose back action closes the app's main window instead of navigating.
    /// </summary>
    public class NotificationViewModel2 : ViewModelBase
    {
        public ICommand BackCommand => new AsyncCommand(GotoTransferData);
        private async Task GotoTransferData()
        {
            Process.GetCurrentProcess().CloseMainWindow();
        }

    }
}
