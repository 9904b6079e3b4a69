/*
 * Bindable address with four text parts: Address, Suburb, City and Code. Each setter goes through
 * SetProperty, so a view bound to any part refreshes when that part changes. Assigning the same
 * value again raises no notice.
 */
using MvvmHelpers;

namespace IxteRia.Mobile.Models.MADModels
{
    public class AddressModel: BaseViewModel
    {
        string _address;
        public string Address
        {
            get { return _address; }
            set { SetProperty(ref _address, value); }
        }

        string _suburb;
        public string Suburb
        {
            get { return _suburb; }
            set { SetProperty(ref _suburb, value); }
        }

        string _city;
        public string City
        {
            get { return _city; }
            set { SetProperty(ref _city, value); }
        }

        string _code;
        public string Code
        {
            get { return _code; }
            set { SetProperty(ref _code, value); }
        }
    }
}
