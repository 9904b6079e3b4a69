/*
 * Kitchen-sink screen view model with no state of its own.
 */
using IxteRia.Mobile.ViewModels.Base;

namespace IxteRia.Mobile.ViewModels
{
    public class KitchenSinkViewModel : ViewModelBase
    {
        public KitchenSinkViewModel()
        {
        }

        /// <summary>
        /// The override adds nothing and only returns the base initialization.
        /// </summary>
        public override System.Threading.Tasks.Task InitializeAsync(object navigationData)
        {
            return base.InitializeAsync(navigationData);
        }
    }
}
