/*
 * Runs the airtime transfer confirmation step: it offers three preset amounts, takes the
 * destination number from the PaymentModel passed in at navigation, and sends the transfer request
 * through the products manager. InitializeAsync must supply the PaymentModel before
 * TransferCommand runs, because AirtimeTransferAsync reads its MobileNumber. The request result
 * picks the next screen: a null result shows an error, a false TransferAirtime flag leads to the
 * OTP screen, and a true flag leads to the success screen. CurrentState and IsBusy are raised
 * while the call runs and are always reset in the finally block.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using IxteRia.Mobile.Models.MADModels.Responses;
using IxteRia.Mobile.Helpers;
using IxteRia.Mobile.MADManagers;
using IxteRia.Mobile.Models;
using IxteRia.Mobile.Utils;
using IxteRia.Mobile.ViewModels.Base;
using Xamarin.Forms;
using Xamarin.Forms.StateSquid;

namespace IxteRia.Mobile.ViewModels.CommandCentre.Manage
{
    public class TransferAirtimeViewModel : ViewModelBase
    {
        private readonly IProductsManager _productManager;

        /// <summary>
        /// The first preset is flagged IsSelected and also made SelectedTransferAmount, so a
        /// transfer started without tapping an amount uses 10.
        /// </summary>
        public TransferAirtimeViewModel(IProductsManager productManager)
        {
            Color = Color.FromHex("#0083C2");
            ColorText = Color.FromHex("#FFFFFF");
            _productManager = productManager;
            TransferAmounts = new System.Collections.ObjectModel.ObservableCollection<PrepaidModel>();
            TransferAmounts.Add(new PrepaidModel
            {
                Amount = 10.00,
                Name = "R 10",
                IsSelected = true

            });
            TransferAmounts.Add(new PrepaidModel
            {
                Amount = 20.00,
                Name = "R 20"
            });

            TransferAmounts.Add(new PrepaidModel
            {
                Amount = 50.00,
                Name = "R 50"
            });


            SelectedTransferAmount = TransferAmounts[0];
        }
        bool isChecked;
        public bool IsChecked
        {
            get { return isChecked; }
            set { SetProperty(ref isChecked, value); }
        }
        PaymentModel paymentModel;
        public PaymentModel PaymentModel
        {
            get => paymentModel;
            // Raises the change notification on every assignment, including when the same instance
            // is assigned again.
            set
            {
                paymentModel = value;
                OnPropertyChanged(nameof(PaymentModel));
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

        /// <summary>
        /// Zero means no typed amount; AirtimeTransferAsync then falls back to the selected
        /// preset's Amount.
        /// </summary>
        int _selectedAmount;
        public int SelectedAmount
        {
            get => _selectedAmount;
            set => SetProperty(ref _selectedAmount, value, nameof(SelectedAmount));
        }

        private System.Collections.ObjectModel.ObservableCollection<PrepaidModel> _amounts;
        public System.Collections.ObjectModel.ObservableCollection<PrepaidModel> TransferAmounts
        {
            get
            {
                return _amounts;
            }
            set
            {
                SetProperty(ref _amounts, value, nameof(TransferAmounts));
            }
        }
        private PrepaidModel _selectedTransferAmount;
        public PrepaidModel SelectedTransferAmount
        {
            get => _selectedTransferAmount;
            set => SetProperty(ref _selectedTransferAmount, value, nameof(SelectedTransferAmount));
        }
        /// <summary>
        /// Sends the transfer using the stored MSISDN as both of the first two arguments and the
        /// PaymentModel number as the destination, then navigates according to the response.
        /// </summary>
        private async Task AirtimeTransferAsync()
        {

            try
            {
                CurrentState = State.Loading;
                IsBusy = true;
                // The transfer goes ahead only when IsChecked is false; when it is true the user
                // sees the terms message and no request is sent.
                if (!IsChecked)
                {
                    // A value below 1 is replaced by the preset's Amount truncated to int, so with
                    // SelectedAmount 0 and the "R 20" preset selected this gives 20.
                    SelectedAmount = SelectedAmount < 1 ? (int)SelectedTransferAmount.Amount : SelectedAmount;
                    if (SelectedAmount > 0)
                    {
                        // If InitializeAsync received no PaymentModel, paymentModel is null here
                        // and the resulting exception is handled by the catch block, which shows
                        // the technical-error message.
                        var response = await _productManager.InitiateTransferAirtimePublicAsync(SettingsManager.GetMSISDN(), SettingsManager.GetMSISDN(), paymentModel.MobileNumber, SelectedAmount, nameof(TransferAirtimeViewModel));
                        if (response == null)
                        {
                            ShowCustomMessage("Notification", " Sorry, We seem to have hit a technical error. Please try again", async () => { await NavigationService.InitializeAsync(); });
                            return;
                }
                        else if (!response.Payload.TransferAirtime)
                        {

                            // Busy state is cleared before navigating so the OTP screen does not
                            // open under the loading state; the finally block clears it again.
                            System.Console.WriteLine("=============OTP======================");
                    CurrentState = State.None;
                    IsBusy = false;
                    await NavigationService.NavigateToAsync<AirtimeTransferOTPViewModel>();
                    return;
                }
                        else
                        {
                            await NavigationService.NavigateToAsync<AirtimeTransferSuccessViewMode>();
                        }
                    }
                    else
                    {
                        ShowCustomMessage("Notification", $"Unable to proceed.", async () =>
                        {
                            await NavigationService.InitializeAsync();
                        });
                        return;
                    }
                }
                else
                {
                    ShowCustomMessage("Notification", $"T's and C's not read.");
                }
            }
            catch (Exception ex)
            {
                ShowCustomMessage("Notification", $" Sorry, We seem to have hit a technical error. Please try again", async () =>
                {
                    await NavigationService.InitializeAsync();
                });
                CurrentState = State.None;
                // Clearing the amount makes the next attempt fall back to the selected preset
                // again.
                SelectedAmount = 0;
            }
            finally
            {
                CurrentState = State.None;
                IsBusy = false;
            }
        }

        /// <summary>
        /// A new Command is built each time this property is read; it swaps the button's background
        /// and text colours before starting the transfer.
        /// </summary>
        public ICommand TransferCommand => new Command(async () =>
        {
            Color = Color.FromHex("#FFFFFF");
            ColorText = Color.FromHex("#0083C2");

            await AirtimeTransferAsync();
        });

        /// <summary>
        /// Expects a non-null item whose Name is not null, since Name is compared below.
        /// </summary>
        public ICommand ChangeSelectedTransferAmountCommand => new Command<PrepaidModel>((selectedAmount) =>
        {
            // Assigning a fresh instance first means the second assignment always replaces a
            // different value, even when the same item is tapped again.
            SelectedTransferAmount = new PrepaidModel();
            SelectedTransferAmount = selectedAmount;
            // Resetting the typed amount makes AirtimeTransferAsync use the newly chosen preset.
            SelectedAmount = 0;
            foreach (var amount in TransferAmounts)
            {
                amount.ShowOther = false;
            }

            // Only one item ever has ShowOther set: all are cleared first, then the last item is
            // flagged when the chosen Name is "other" in any letter case.
            if (SelectedTransferAmount.Name.Equals("other", StringComparison.CurrentCultureIgnoreCase))
            {
                TransferAmounts.Last().ShowOther = true;
            }
        });

        public override async System.Threading.Tasks.Task InitializeAsync(object navigationData)
        {
            // Navigation data of any other type is ignored and the existing PaymentModel is kept.
            if (navigationData is PaymentModel payment)
            {
                this.PaymentModel = payment;
            }
        }

        public ICommand BackCommand => new AsyncCommand(GotoTransferData);
        private async Task GotoTransferData()
        {
            await NavigationService.InitializeAsync();
        }
        public ICommand PrirodexWebCommand => new Command(async () =>
        {
            await IxteRia.Mobile.Helpers.Helper.OpenBrowser($"https://www.operator.example/about_us/download/Subscriber_Terms_And_Conditions.pdf");
        });
    }
}
