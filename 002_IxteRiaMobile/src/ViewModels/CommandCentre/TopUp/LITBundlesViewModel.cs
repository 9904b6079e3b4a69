/*
 * Holds three fixed radio-style lists for a bundle purchase: bundle types, priced bundles and
 * payment methods. The first item of each list starts ticked. NextCommand builds a
 * TopUpNavigationModel from the selected item of each list plus Title, and passes it to
 * TopUpConfirmationViewModel. Because the lists are built in the constructor, every instance
 * starts with the same choices.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using IxteRia.Mobile.Models;
using IxteRia.Mobile.ViewModels.CommandCentre.TopUp.Base;
using Xamarin.Forms;

namespace IxteRia.Mobile.ViewModels.CommandCentre.TopUp
{
    public class LITBundlesViewModel : BaseTopupViewModel
    {
        #region Ctor
        public LITBundlesViewModel()
        {
            Title = "LIT Bundles";

            // Three bundle types with "Once Off" preselected; ShowLine is false only on the last
            // entry.
            BundleTypes = new ObservableCollection<PrepaidModel>
            {
                new PrepaidModel
                {
                    Name = "Once Off",
                    IsSelected = true,
                },
                new PrepaidModel
                {
                    Name = "Weekend",
                },
                new PrepaidModel
                {
                    Name = "Hourly",
                    ShowLine = false,
                },
            };


            // Bundle sizes paired with their Amount values, with 10MB preselected. The non-whole
            // 7.30 means Amount holds fractional values.
            Bundles = new ObservableCollection<PrepaidModel>
            {
                new PrepaidModel
                {
                    Name = "10MB",
                    Amount = 7.30,
                    IsSelected = true,
                },
                new PrepaidModel
                {
                    Name = "50MB",
                    Amount = 12,
                },
                new PrepaidModel
                {
                    Name = "100MB",
                    Amount = 20,
                },
                new PrepaidModel
                {
                    Name = "150MB",
                    Amount = 29,
                },
                new PrepaidModel
                {
                    Name = "250MB",
                    Amount = 70,
                },
                new PrepaidModel
                {
                    Name = "500MB",
                    Amount = 150,
                },
                new PrepaidModel
                {
                    Name = "1GB",
                    Amount = 150,
                },
                new PrepaidModel
                {
                    Name = "2GB",
                    Amount = 200,
                },
                new PrepaidModel
                {
                    Name = "3GB",
                    Amount = 305,
                    ShowLine = false,
                },
            };

            // Credit Card is preselected, and Airtime is the second option.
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
        /// Auto-properties with public setters raise no PropertyChanged, so the constructor fills
        /// all three lists before any view binds to them.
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
