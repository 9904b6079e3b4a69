/*
 * Bindable holder for one landline number. Its setter stores the value through SetProperty, which
 * raises PropertyChanged only when the new value differs from the stored one.
 */
using MvvmHelpers;
using IxteRia.Mobile.Models.MADModels.Enumerations;
using IxteRia.Mobile.Models.MADModels.Responses;

namespace IxteRia.Mobile.Models.MADModels
{
    public class AddLandlineNumber : BaseViewModel
    {
        string _landlineNumber;
        public string LandlineNumber
        {
            get { return _landlineNumber; }
            set
            {
                SetProperty(ref _landlineNumber, value);
            }
        }
    }
}
