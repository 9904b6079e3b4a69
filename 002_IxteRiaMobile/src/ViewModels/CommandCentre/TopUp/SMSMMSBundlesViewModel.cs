/*
 * SMS/MMS top-up page that replaces the base's string pickers with PrepaidModel radio lists. The
 * new Bundles and PaymentMethods properties hide the base properties of the same name. In each
 * list the first item starts ticked and the last has ShowLine false. Its hiding NextCommand passes
 * what Selected returns for each list, while BundleType still comes from the base property.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using IxteRia.Mobile.Models;
using IxteRia.Mobile.ViewModels.CommandCentre.TopUp.Base;
using Xamarin.Forms;

namespace IxteRia.Mobile.ViewModels.CommandCentre.TopUp
{
    public class SMSMMSBundlesViewModel : BaseTopupViewModel
    {
        public ObservableCollection<PrepaidModel> Bundles { get; set; }
        public ObservableCollection<PrepaidModel> PaymentMethods { get; set; }

        public SMSMMSBundlesViewModel()
        {
            Title = "SMS / MMS Bundles";
            // Each price sits in Amount, e.g. 50 SMS/MMS at 22.25 up to 1000 at 212.
            Bundles = new ObservableCollection<PrepaidModel>
            {
                new PrepaidModel{Name = "50SMS/MMS", Amount = 22.25, IsSelected = true },
                new PrepaidModel{Name = "100SMS/MMS", Amount = 35},
                new PrepaidModel{Name = "200SMS/MMS", Amount = 50},
                new PrepaidModel{Name = "500SMS/MMS", Amount = 115},
                new PrepaidModel{Name = "1000SMS/MMS", Amount = 212, ShowLine = false},
                };
            PaymentMethods = new ObservableCollection<PrepaidModel>
            {
                new PrepaidModel{ Name = "Credit Card", IsSelected = true },
                new PrepaidModel{ Name = "Airtime", ShowLine = false }
            };
        }

        /// <summary>
        /// The radio lists above hide the base's pickers, so the confirmation names their ticked items.
        /// </summary>
        public new ICommand NextCommand => new Command(async () => await NavigationService.NavigateToAsync<TopUpConfirmationViewModel>(new TopUpNavigationModel(Selected(Bundles), BundleType, Selected(PaymentMethods), Title)));

    }
}
