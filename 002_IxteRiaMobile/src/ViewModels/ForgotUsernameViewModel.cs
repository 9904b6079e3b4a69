/*
 * Supplies the forgot-username screen with a fixed list of identity document types, set once when
 * the view model is built.
 */
using System.Collections.Generic;
using IxteRia.Mobile.ViewModels.Base;

namespace IxteRia.Mobile.ViewModels
{
    public class ForgotUsernameViewModel : ViewModelBase
    {
        List<string> _idTypes;
        /* Variable to get the ID Types */
        public List<string> IDTypes
        {
            get => _idTypes;
            set => SetProperty(ref _idTypes, value);
        }

        public ForgotUsernameViewModel()
        {
            // Assigning through the property goes through SetProperty, so bound views receive the
            // list as a change notification.
            IDTypes = new List<string>() { "South African ID Number", "Passport Number", "Refugee Number" };
        }
    }
}
