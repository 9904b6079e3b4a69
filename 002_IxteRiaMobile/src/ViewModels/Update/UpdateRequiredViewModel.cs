/*
 * Has no state or commands beyond those inherited from ViewModelBase.
 */
using IxteRia.Mobile.ViewModels.Base;

namespace IxteRia.Mobile.ViewModels.Update
{
    public class UpdateRequiredViewModel : ViewModelBase
    {


        public UpdateRequiredViewModel()
        {
        }
    }
}
