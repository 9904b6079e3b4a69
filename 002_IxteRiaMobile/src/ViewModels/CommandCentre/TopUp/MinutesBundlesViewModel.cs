/*
 * Holds three fixed radio-style lists for a voice-minutes purchase: call bundle groups, minute
 * bundles with prices, and payment methods. The first item of each list starts ticked. NextCommand
 * passes the selected item from each list, with Title, to TopUpConfirmationViewModel in a
 * TopUpNavigationModel.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using IxteRia.Mobile.Models;
using IxteRia.Mobile.ViewModels.CommandCentre.TopUp.Base;
using Xamarin.Forms;

namespace IxteRia.Mobile.ViewModels.CommandCentre.TopUp
{
    public class MinutesBundlesViewModel : BaseTopupViewModel
    {
        #region Ctor
        public MinutesBundlesViewModel()
        {
            Title = "Get Minutes";

            // Three voice bundle groups, one covering all networks and two network-specific ones;
            // the first is preselected.
            BundleTypes = new ObservableCollection<PrepaidModel>
            {
                new PrepaidModel
                {
                    Name = "All Networks Voice Bundles",
                    IsSelected = true,
                },
                new PrepaidModel
                {
                    Name = "Prirodex Mobile Voice Bundles",
                },
                new PrepaidModel
                {
                    Name = "Prirodex Fixed Voice Bundles",
                    ShowLine = false,
                },
            };


            // Minute bundles priced in Amount, with 25Min at 17.25 preselected. ShowLine is false
            // only on the 500Min entry.
            Bundles = new ObservableCollection<PrepaidModel>
            {
                new PrepaidModel
                {
                    Name = "25Min",
                    Amount = 17.25,
                    IsSelected = true,
                },
                new PrepaidModel
                {
                    Name = "50Min",
                    Amount = 34,
                },
                new PrepaidModel
                {
                    Name = "100Min",
                    Amount = 68,
                },
                new PrepaidModel
                {
                    Name = "200Min",
                    Amount = 135,
                },
                new PrepaidModel
                {
                    Name = "500Min",
                    Amount = 302,
                    ShowLine = false,
                },
            };

            // Credit Card is preselected, and Airtime is the alternative.
            PaymentMethods = new ObservableCollection<PrepaidModel>
            {
                new PrepaidModel
                {
                    Name = "Credit Card",
                    IsSelected = true,

                },

                new PrepaidModel
                {
                    Name = "Airtime",
                    ShowLine = false,
                },
            };
        }
        #endregion

        #region PROTERTIES
        /// <summary>
        /// Auto-properties raise no change notification, so the lists are only set in the
        /// constructor.
        /// </summary>
        public ObservableCollection<PrepaidModel> BundleTypes { get; set; }
        public ObservableCollection<PrepaidModel> Bundles { get; set; }
        public ObservableCollection<PrepaidModel> PaymentMethods { get; set; }

        #endregion

        /// <summary>
        /// The radio lists above hide the base's pickers, so the confirmation names their ticked items.
        /// </summary>
        public new ICommand NextCommand => new Command(async () => await NavigationService.NavigateToAsync<TopUpConfirmationViewModel>(new TopUpNavigationModel(Selected(Bundles), Selected(BundleTypes), Selected(PaymentMethods), Title)));

    }
}
