/*
 * Empty view model that adds nothing beyond its base class.
 */
using IxteRia.Mobile.ViewModels.Base;

namespace IxteRia.Mobile.ViewModels.Tabs.GetHelp
{
    public class SMSUsViewModel :ViewModelBase
    {
        public SMSUsViewModel()
        {

        }
    }
}
