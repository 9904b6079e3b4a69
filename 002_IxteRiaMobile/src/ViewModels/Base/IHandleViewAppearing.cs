/*
 * Lets a view model run async work when its Xamarin.Forms view appears.
 */
using System.Threading.Tasks;
using Xamarin.Forms;

namespace IxteRia.Mobile.ViewModels.Base
{
    public interface IHandleViewAppearing
    {
        Task OnViewAppearingAsync(VisualElement view);
    }
}
