/*
 * Collects and validates the destination mobile number for an airtime transfer, then hands it on
 * to TransferAirtimeViewModel inside a new PaymentModel. The number must pass both the South
 * African number rule and the not-empty rule before navigation happens. Pressing Next swaps the
 * button colours, and a failed check restores them and shows a message.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using IxteRia.Mobile.Models;
using IxteRia.Mobile.Utils;
using IxteRia.Mobile.Validations;
using IxteRia.Mobile.ViewModels.CommandCentre.TopUp.Base;
using Xamarin.Forms;

namespace IxteRia.Mobile.ViewModels.CommandCentre.Manage
{
    public class TransferAirtimeViewModel1 : BaseTopupViewModel
    {
        ValidatableObject<string> _mobileNumber;
        public ValidatableObject<string> MobileNumber
        {
            get => _mobileNumber;
            // Each assignment validates the new object at once; a null value is stored without
            // validating.
            set
            {
                SetProperty(ref _mobileNumber, value); _mobileNumber?.Validate();
            }
        }
        Color _color;
        public Color Color
        {
            get => _color;
            set => SetProperty(ref _color, value, nameof(Color));
        }

        Color _colorText;
        public Color ColorText
        {
            get => _colorText;
            set => SetProperty(ref _colorText, value, nameof(ColorText));
        }
        public ICommand NextCommand => new Command(async () =>
        {
            Color = Color.FromHex("#FFFFFF");
            ColorText = Color.FromHex("#0083C2");

            if (_mobileNumber.Validate())
            {
                PaymentModel PaymentModel = new PaymentModel();
                // Removes parentheses and spaces only, so "(082) 123 4567" becomes "0821234567";
                // other characters such as dashes are kept.
                var number = MobileNumber.Value.Replace("(", "").Replace(")", "").Replace(" ", "");
                PaymentModel.MobileNumber = number;
                await NavigationService.NavigateToAsync<TransferAirtimeViewModel>(PaymentModel);
            }
            else
            {
                // The callback does nothing, so closing the message leaves the user on this
                // screen.
                ShowCustomMessage("Notification", $"Please enter a valid mobile number", async () =>
                {
                    return;
                });
                // Restores the original colour pair that the Next press swapped.
                Color = Color.FromHex("#0083C2");
                ColorText = Color.FromHex("#FFFFFF");
            }
        });
        private async Task GotoTransferData()
        {
            if (_mobileNumber.Validate())
            {
                await NavigationService.NavigateToAsync<TransferAirtimeViewModel>(MobileNumber);
            }
            else
            {
                ShowCustomMessage("Notification", _mobileNumber.FirstError);
            }
        }
        /// <summary>
        /// Both rules are added in this order to the same ValidatableObject, and Validate in
        /// NextCommand checks against them.
        /// </summary>
        public TransferAirtimeViewModel1()
        {
            Color = Color.FromHex("#0083C2");
            ColorText = Color.FromHex("#FFFFFF");
            _mobileNumber = new ValidatableObject<string>();
            _mobileNumber.Validations.Add(new IsSANumberRule<string>());
            _mobileNumber.Validations.Add(new IsNotNullOrEmptyRule<string>
            {
                ValidationMessage = "Mobile number cannot be empty"
            });
        }
        /// <summary>
        /// Back resets navigation through NavigationService.InitializeAsync rather than stepping
        /// back one page.
        /// </summary>
        public ICommand BackCommand => new AsyncCommand(GotoDashboard);
        private async Task GotoDashboard()
        {
            await NavigationService.InitializeAsync();
        }
    }
}
