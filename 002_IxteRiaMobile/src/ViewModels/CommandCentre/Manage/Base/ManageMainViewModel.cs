/*
 * Fixed menu of five manage options, each mapped to the view model that handles it; tapping one
 * goes through the inherited command, which navigates to that type. The class also implements
 * IIconChange through IsSelected and CurrentIcon.
 */
using IxteRia.Mobile.Interfaces;
using IxteRia.Mobile.Models;
using IxteRia.Mobile.ViewModels.Base;

namespace IxteRia.Mobile.ViewModels.CommandCentre.Manage.Base
{
    public class ManageMainViewModel : BasePrepaidViewModel, IIconChange
    {

        private bool _isSelected;
        public string CurrentIcon => _isSelected ? "icon_manage_log_issue.png" : "icon_manage_log_issue.png";

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                _isSelected = value;
                OnPropertyChanged(nameof(IsSelected));
                // CurrentIcon is computed from _isSelected, so it has to be announced whenever the
                // flag changes for bound icons to re-read it.
                OnPropertyChanged(nameof(CurrentIcon));
            }
        }
        public ManageMainViewModel()
        {
            // The list is built once per instance, and the order of the Add calls is the order the
            // entries appear in the bound collection.
            Prepaids = new System.Collections.ObjectModel.ObservableCollection<PrepaidModel>();
            Prepaids.Add(new PrepaidModel()
            {
                Icon = "faultIcon.svg",
                Name = "Log A Fault",
                ViewModelType = typeof(LogFaultViewModel)
            });

            Prepaids.Add(new PrepaidModel()
            {
                Icon = "pukIcon.svg",
                Name = "View PUK",
                ViewModelType = typeof(ViewPUKViewModel)
            });

            Prepaids.Add(new PrepaidModel()
            {
                Icon = "helpMoveIcon.svg",
                Name = "Lets Help You Move",
                ViewModelType = typeof(LetsHelpYouMoveViewModel1)
            });

            Prepaids.Add(new PrepaidModel()
            {
                Icon = "protectIcon.svg",
                Name = "Protect Your Mobile Number",
                ViewModelType = typeof(ProtectYourNumberViewModel)
            });
            Prepaids.Add(new PrepaidModel()
            {
                Icon = "roamingIcon.svg",
                Name = "International Roaming",
                ViewModelType = typeof(InternationalRoamingViewModel)
            });
        }
    }
}
