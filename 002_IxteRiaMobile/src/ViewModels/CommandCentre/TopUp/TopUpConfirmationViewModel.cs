/*
 * Shows the summary line for a chosen top-up. InitializeAsync reads a TopUpNavigationModel and
 * builds Description from the title, bundle type and bundle. For example, "WiFi Bundles",
 * "Monthly" and "50 MB (R14.65)" give "WiFi Bundles Monthly for 50 MB (R14.65)". Any other
 * navigation data leaves Description and Title unchanged.
 */
using System.Threading.Tasks;
using IxteRia.Mobile.Models;
using IxteRia.Mobile.Utils;
using IxteRia.Mobile.ViewModels.Base;

namespace IxteRia.Mobile.ViewModels.CommandCentre.TopUp
{
    public class TopUpConfirmationViewModel : ViewModelBase
    {
        PaymentModel paymentModel;
        public PaymentModel PaymentModel
        {
            get => paymentModel;
            set
            {
                paymentModel = value;
                OnPropertyChanged(nameof(PaymentModel));
            }
        }
        private string _description;

        public string Description
        {
            get => _description;
            set => SetProperty(ref _description, value);
        }

        public TopUpConfirmationViewModel()
        {
        }
        public override Task InitializeAsync(object navigationData)
        {
            if (navigationData is TopUpNavigationModel topUpNavigationModel)
            {
                Description = $"{topUpNavigationModel.Title} {topUpNavigationModel.BundleType} for {topUpNavigationModel.Bundle}";
                Title = topUpNavigationModel.Title;
            }
            return base.InitializeAsync(navigationData);
        }
    }
}
