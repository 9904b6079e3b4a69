using System.Diagnostics;
using System.Threading.Tasks;
using System.Windows.Input;
using IxteRia.Mobile.ViewModels.Base;
using IxteRia.Mobile.Utils;

namespace IxteRia.Mobile.ViewModels
{
    /// <summary>
    /// Screen whose back action ends the app instead of navigating.
    /// </summary>
    public class NotificationViewModel2 : ViewModelBase
    {
        public ICommand BackCommand => new AsyncCommand(GotoTransferData);
        private async Task GotoTransferData()
        {
            Process.GetCurrentProcess().Kill();
        }

    }
}
