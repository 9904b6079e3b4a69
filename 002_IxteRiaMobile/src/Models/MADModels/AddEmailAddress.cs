/*
 * Bindable holder for one email address; its setter raises a change notice only when the value
 * differs.
 */
using MvvmHelpers;

namespace IxteRia.Mobile.Models.MADModels
{
    public class AddEmailAddress: BaseViewModel
    {
        string _emailAddress;
        public string EmailAddress
        {
            get { return _emailAddress; }
            set 
            {
                SetProperty(ref _emailAddress, value);
            }
        }

    }
}
