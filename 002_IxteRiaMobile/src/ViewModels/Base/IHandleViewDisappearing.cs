/*
 * Lets a view model run async work when its Xamarin.Forms view disappears.
 */
using System.Threading.Tasks;
using Xamarin.Forms;

namespace IxteRia.Mobile.ViewModels.Base
{
    public interface IHandleViewDisappearing
    {
        Task OnViewDisappearingAsync(VisualElement view);
    }
}
