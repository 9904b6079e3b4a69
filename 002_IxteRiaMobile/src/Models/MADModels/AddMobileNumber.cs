/*
 * Bindable holder for one mobile number. SetProperty stores the value and notifies bound views
 * only when it actually changes.
 */
using MvvmHelpers;
using IxteRia.Mobile.Models.MADModels.Enumerations;
using IxteRia.Mobile.Models.MADModels.Responses;

namespace IxteRia.Mobile.Models.MADModels
{
    public class AddMobileNumber: BaseViewModel
    {
        string _mobileNumber;
        public string MobileNumber
        {
            get { return _mobileNumber; }
            set
            {
                SetProperty(ref _mobileNumber, value);
            }
        }
    }
}
