/*
 * Drives an airtime top-up screen. The user picks a preset rand amount or "Other", and either
 * their own number or another one; Next then builds a PaymentModel and navigates to
 * AirtimePaymentViewModel. ChangeSelectedCommand and ChangeSelectedNumberCommand record each
 * choice and set the NumberLabel, NumberEntry, NumberFrame and IsEnabled flags the view binds to.
 * The amount sent is SelectedAmount when it is at least 1, otherwise the chosen preset's Amount.
 * The number comes from the validated MobileNumber, from NumberEntered, or from the MSISDN stored
 * in SettingsManager, depending on the number choice.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using IxteRia.Mobile.MADManagers;
using IxteRia.Mobile.Managers;
using IxteRia.Mobile.Utils;
using IxteRia.Mobile.ViewModels.CommandCentre.TopUp.Base;
using Xamarin.Forms;
using System.Net.Http.Headers;
using System.Net.Http;
using SkiaSharp;
using Microsoft.AppCenter.Analytics;
using IxteRia.Mobile.Models;
using IxteRia.Mobile.Validations;
using System.Linq.Expressions;

namespace IxteRia.Mobile.ViewModels.CommandCentre.TopUp
{
    public class AirtimeBundlesViewModel : BaseTopupViewModel
    {
        #region Fields
        private readonly IProductsManager _productsManager;
        ObservableCollection<PrepaidModel> _amounts;
        ObservableCollection<PrepaidModel> numbers;
        PrepaidModel _selectedAirtime;
        PrepaidModel _selectedBundleType;
        /// <summary>
        /// Despite its name, this holds the number choice ("Own Number" or "Another Number") from
        /// Numbers, and NextCommand branches on its Name.
        /// </summary>
        PrepaidModel _selectedBundle;
        string _numberEntered;
        ValidatableObject<string> _mobileNumber;
        #endregion

        #region Ctor
        public AirtimeBundlesViewModel(IProductsManager productsManager)
        {
            // NextCommand swaps these two colours, giving a white background with #0083C2 text
            // once Next has been pressed.
            Color = Color.FromHex("#0083C2");
            ColorText = Color.FromHex("#FFFFFF");
            _productsManager = productsManager;
            // The number frame is visible from the start, but the controls stay disabled until
            // ChangeSelectedNumberCommand sets IsEnabled.
            NumberFrame = true;
            IsEnabled = false;
            // Both rules run together whenever Validate() is called on this object, which
            // NextCommand does before it uses another number.
            _mobileNumber = new ValidatableObject<string>();
            _mobileNumber.Validations.Add(new Validations.IsSANumberRule<string>());
            _mobileNumber.Validations.Add(new Validations.IsNotNullOrEmptyRule<string>() { ValidationMessage = "Mobile number cannot be empty" });

            Title = "Airtime Top Up";
            NumberEntry = false;
            // "Other" has Amount 0 and must stay the last entry, because ChangeSelectedCommand
            // shows the custom-amount input on Amounts.Last().
            Amounts = new ObservableCollection<PrepaidModel>
            {
                new PrepaidModel
                {
                    Amount = 5,
                    Name = "R 5",
                    IsSelected = true
                },
                new PrepaidModel
                {
                    Amount = 10,
                    Name = "R 10",
                },
                new PrepaidModel
                {
                    Amount = 15,
                    Name = "R 15",
                },
                new PrepaidModel
                {
                    Amount = 20,
                    Name = "R 20",
                },
                new PrepaidModel
                {
                    Amount = 30,
                    Name = "R 30",
                },
                new PrepaidModel
                {
                    Amount = 50,
                    Name = "R 50",
                },
                new PrepaidModel
                {
                    Amount = 0,
                    Name = "Other",
                    ShowLine = false,
                },
            };
            // Matches the IsSelected flag on the R 5 entry, so the highlighted item and
            // SelectedAirtime agree on first display.
            SelectedAirtime = Amounts[0];
            Numbers = new ObservableCollection<PrepaidModel>
            {
                new PrepaidModel
                {
                    Name = "Own Number",
                    IsSelected = true,
                },
                new PrepaidModel
                {
                    Name = "Another Number",
                },
        };
        // Defaults to Own Number, but NumberEntered stays null until ChangeSelectedNumberCommand
        // runs, so an immediate Next falls back to SettingsManager.GetMSISDN().
        SelectedBundle = Numbers[0];
        }
        #endregion

        #region PROTERTIES
        public ObservableCollection<PrepaidModel> Amounts
        {
            get => _amounts;
            set => SetProperty(ref _amounts, value);
        }
        public ObservableCollection<PrepaidModel> Numbers
        {
            get => numbers;
            set => SetProperty(ref numbers, value);
        }
        public PrepaidModel SelectedAirtime
        {
            get => _selectedAirtime;
            set => SetProperty(ref _selectedAirtime, value);
        }
        public PrepaidModel SelectedBundleType
        {
            get => _selectedBundleType;
            set => SetProperty(ref _selectedBundleType, value);
        }
        public PrepaidModel SelectedBundle
        {
            get => _selectedBundle;
            set => SetProperty(ref _selectedBundle, value);
        }
        public string NumberEntered
        {
            get => _numberEntered;
            set => SetProperty(ref _numberEntered, value);
        }
        public ValidatableObject<string> MobileNumber
        {
            get => _mobileNumber;
            set
            {
                // Validates whichever object is assigned, so a replacement ValidatableObject has
                // its errors computed at once; the null-conditional call skips validation when
                // null is assigned.
                SetProperty(ref _mobileNumber, value);
                _mobileNumber?.Validate();
            }
        }
        #endregion

        #region VARIABLES
        private string _paymentMethod;
        private bool _isEnabled;
        private bool _numberEntry;
        private bool _numberlabel;
        private bool _numberFrame;
        #endregion

        #region MY PROPERTIES
        public string PaymentMethodChoosen
        {
            get { return _paymentMethod; }
            set { SetProperty(ref _paymentMethod, value); }
        }
        public bool IsEnabled
        {
            get { return _isEnabled; }
            set
            {
                SetProperty(ref _isEnabled, value);
            }
        }
        public bool NumberEntry
        {
            get => _numberEntry;
            set => SetProperty(ref _numberEntry, value);
        }
        public bool NumberLabel
        {
            get => _numberlabel;
            set => SetProperty(ref _numberlabel, value);
        }
        public bool NumberFrame
        {
            get => _numberFrame;
            set => SetProperty(ref _numberFrame, value);
        }
        #endregion
        Color _color;
        public Color Color
        {
            get => _color;
            set => SetProperty(ref _color, value);
        }
        Color _colorText;
        public Color ColorText
        {
            get => _colorText;
            set => SetProperty(ref _colorText, value);
        }
        #region COMMANDS
        /// <summary>
        /// Expression-bodied command properties build a new Command on every read. This one
        /// receives the tapped PrepaidModel from the amounts list.
        /// </summary>
        public ICommand ChangeSelectedCommand => new Command<PrepaidModel>((selectedAirtime) =>
        {
            // Assigning a fresh instance first guarantees the next assignment differs from the
            // stored value, so a setter that skips equal values still raises a change when the
            // same item is tapped again.
            SelectedAirtime = new PrepaidModel();
            SelectedAirtime = selectedAirtime;
            // The reset makes NextCommand use the preset unless a new custom value is entered. For
            // example, tapping R 20 leaves SelectedAmount at 0, and Next then sends 20.
            SelectedAmount = 0;

            // Every custom-amount input is hidden first, so at most the "Other" entry shows one
            // afterwards.
            foreach (var item in Amounts)
            {
                item.ShowOther = false;
            }

            if (SelectedAirtime.Name.Equals("Other", StringComparison.CurrentCultureIgnoreCase))
            {
                Amounts.Last().ShowOther = true;
            }
        });

        /// <summary>
        /// Receives the tapped entry from Numbers. It records it in SelectedBundle and
        /// PaymentMethodChoosen, then switches between the read-only own number and an editable
        /// entry.
        /// </summary>
        public ICommand ChangeSelectedNumberCommand => new Command<PrepaidModel>((selectedBundle) =>
        {
            SelectedBundle = selectedBundle;

            PaymentMethodChoosen = SelectedBundle.Name;

            NumberFrame = true;
            IsEnabled = true;

            if (PaymentMethodChoosen == "Own Number")
            {
                NumberLabel = true;
                NumberEntry = false;
                // LoadNumber contains no await, so it finishes synchronously and NumberEntered
                // holds the stored MSISDN before this call returns.
                LoadNumber();
            }
            else
            {
                ShowCustomMessage("Notification",
                          "You are about to top up a different number.", null);
                // Cleared so that an own number loaded earlier is not carried into NextCommand for
                // a different recipient.
                NumberEntered = null;
                NumberEntry = true;
                NumberLabel = false;
            }
        });



        /// <summary>
        /// Copies the stored MSISDN into NumberEntered, showing the loading state and IsBusy around
        /// the read.
        /// </summary>
        async Task LoadNumber()
        {
            CurrentState = Xamarin.Forms.StateSquid.State.Loading;
            IsBusy = true;
            string LoadNumber = SettingsManager.GetMSISDN();
            NumberEntered = LoadNumber;
            CurrentState = Xamarin.Forms.StateSquid.State.None;
            IsBusy = false;

        }
        #endregion

        #region NEXT COMMAND
        int _selectedAmount;
        public int SelectedAmount
        {
            get => _selectedAmount;
            set => SetProperty(ref _selectedAmount, value);
        }
        /// <summary>
        /// Pressing Next swaps the colours, works out the amount and number, and navigates to
        /// AirtimePaymentViewModel with a PaymentModel. Nothing navigates when the resolved amount
        /// is 0.
        /// </summary>
        public ICommand NextCommand => new Command(async () =>
        {
            Color = Color.FromHex("#FFFFFF");
            ColorText = Color.FromHex("#0083C2");
            // Thanks to short-circuiting, MobileNumber is validated only for another number; with
            // Own Number, Validate() is never called.
            if (SelectedBundle.Name != "Own Number" && _mobileNumber.Validate())
            {
                // (int) drops any fraction, and the preset amounts are whole. For example, Other
                // with nothing entered gives 0 and no navigation, while Other with 35 entered
                // gives 35.
                SelectedAmount = SelectedAmount < 1 ? (int)SelectedAirtime.Amount : SelectedAmount;
                if (SelectedAmount > 0)
                {
                    PaymentModel paymentModel = new PaymentModel();
                    var MobNumber = MobileNumber.Value;
                    // Removes brackets and spaces only, so "(082) 123 4567" becomes "0821234567";
                    // dashes or other characters pass through unchanged.
                    var plainNumber = MobNumber.Replace("(", "").Replace(")", "").Replace(" ", "");
                    paymentModel.BundleTitle = "Airtime Top Up";
                    paymentModel.Amount = SelectedAmount;
                    paymentModel.MobileNumber = plainNumber;
                    paymentModel.BundleType = "Airtime";

                    await NavigationService.NavigateToAsync<AirtimePaymentViewModel>(paymentModel); ;
                }
            }
            else
            {
                // Reached for Own Number, and also for another number whose MobileNumber fails
                // validation; that case uses NumberEntered, not MobileNumber.
                SelectedAmount = SelectedAmount < 1 ? (int)SelectedAirtime.Amount : SelectedAmount;
                if (SelectedAmount > 0)
                {
                    PaymentModel paymentModel = new PaymentModel();
                    paymentModel.BundleTitle = "Airtime Top Up";
                    paymentModel.Amount = SelectedAmount;
                    paymentModel.MobileNumber = NumberEntered;
                    paymentModel.BundleType = "Airtime";

                    // A null NumberEntered navigates only for Own Number, which reads the MSISDN
                    // directly; another number with a null NumberEntered stays on this page.
                    if(NumberEntered == null)
                    {
                        if (SelectedBundle.Name == "Own Number")
                        {
                            paymentModel.BundleTitle = "Airtime Top Up";
                            paymentModel.Amount = SelectedAmount;
                            paymentModel.MobileNumber = SettingsManager.GetMSISDN();
                            paymentModel.BundleType = "Airtime";

                            await NavigationService.NavigateToAsync<AirtimePaymentViewModel>(paymentModel);
                        }
                    }
                    else
                    {
                        paymentModel.BundleTitle = "Airtime Top Up";
                        paymentModel.Amount = SelectedAmount;
                        paymentModel.MobileNumber = NumberEntered;
                        paymentModel.BundleType = "Airtime";

                        await NavigationService.NavigateToAsync<AirtimePaymentViewModel>(paymentModel);
                    }
                    

                    
                }
            }
        });

        #endregion

        #region BACK COMMAND
        /// <summary>
        /// Back re-runs NavigationService.InitializeAsync; it does not navigate to a specific page.
        /// </summary>
        public ICommand BackCommand => new AsyncCommand(GotoTransferData);
        async Task GotoTransferData()
        {
            await NavigationService.InitializeAsync();
        }
        #endregion
    }
}
