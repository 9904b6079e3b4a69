/*
 * Redeems a 16-character top-up voucher for either the user's own number or another number. The
 * voucher arrives as four bound text parts, which RedeemCommand joins and sends, with the target
 * number, to IProductsManager.RedeemVoucherAsync. A zero ResultCode shows the response message,
 * and dismissing it runs NavigationService.InitializeAsync. Picking a radio entry through
 * ChangeSelectedNumberCommand sets SelectedBundle and switches between the number entry field and
 * the own-number label, loading the stored number in the own-number case. RedeemCommand sets
 * CurrentState to loading and IsBusy while it runs, and resets both at its end.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Microsoft.AppCenter.Analytics;
using IxteRia.Mobile.Helpers;
using IxteRia.Mobile.Interfaces;
using IxteRia.Mobile.MADManagers;
using IxteRia.Mobile.Models;
using IxteRia.Mobile.Utils;
using IxteRia.Mobile.Validations;
using IxteRia.Mobile.ViewModels.Base;
using IxteRia.Mobile.Models.MADModels.Responses;
using Xamarin.Forms;
using Xamarin.Forms.StateSquid;

namespace IxteRia.Mobile.ViewModels.CommandCentre.TopUp
{
    public class RedeemVoucherViewModel : ViewModelBase
    {
        private readonly IProductsManager _productsManager;
        /// <summary>
        /// Input for another number; the constructor attaches IsSANumberRule and a not-empty rule,
        /// and RedeemCommand checks both through Validate.
        /// </summary>
        ValidatableObject<string> _mobileNumber;
        bool _numberFrame;
        ObservableCollection<PrepaidModel> numbers;
        private string _firstInput;
        private string _secondInput;
        private string _thirdInput;
        private string _fourthInput;
        private string _prirodexWeb;
        private PrepaidModel _selectedBundle;
        /// <summary>
        /// Backs PaymentMethodChoosen, which ChangeSelectedNumberCommand fills with the Name of the
        /// picked number option.
        /// </summary>
        private string _paymentMethod;
        bool _isEnabled;
        bool _numberEntry;
        bool _numberlabel;
        /// <summary>
        /// Number used by the own-number route; LoadNumber fills it from
        /// SettingsManager.GetMSISDN().
        /// </summary>
        string _numberEntered;

        public ValidatableObject<string> MobileNumber
        {
            get
            {
                return _mobileNumber;
            }
            set
            {
                SetProperty(ref _mobileNumber, value);
                // Assigning a new object validates it immediately, so errors can show at once; the
                // constructor writes the field directly and skips this.
                _mobileNumber?.Validate();
            }

        }
        public bool NumberFrame
        {
            get => _numberFrame;
            set => SetProperty(ref _numberFrame, value);
        }
        public ObservableCollection<PrepaidModel> Numbers
        {
            get => numbers;
            set => SetProperty(ref numbers, value);
        }

        public string FirstInput
        {
            get => _firstInput;
            set
            {
                _firstInput = value;
                OnPropertyChanged(nameof(FirstInput));
            }
        }
        public string SecondInput
        {
            get => _secondInput;
            set
            {
                _secondInput = value;
                OnPropertyChanged(nameof(SecondInput));
            }
        }
        public string ThirdInput
        {
            get => _thirdInput;
            set
            {
                _thirdInput = value;
                OnPropertyChanged(nameof(ThirdInput));
            }
        }
        public string FourthInput
        {
            get => _fourthInput;
            set
            {
                _fourthInput = value;
                OnPropertyChanged(nameof(FourthInput));
            }
        }
        public string PrirodexWeb
        {
            get => _prirodexWeb;
            set => SetProperty(ref _prirodexWeb, value);
        }
        public RedeemVoucherViewModel(IProductsManager productsManager)
        {
            _productsManager = productsManager;
            // The two rules are checked together by Validate; when they fail, RedeemCommand shows
            // FirstError.
            _mobileNumber = new ValidatableObject<string>();
            _mobileNumber.Validations.Add(new IsSANumberRule<string>());
            _mobileNumber.Validations.Add(new IsNotNullOrEmptyRule<string> { ValidationMessage = "Mobile number cannot be empty" });
            NumberFrame = true;

            // Starts with own number ticked, the entry field hidden and IsEnabled false until a
            // choice is made through ChangeSelectedNumberCommand.
            IsEnabled = false;
            NumberEntry = false;
            Numbers = new ObservableCollection<PrepaidModel>
            {
                new PrepaidModel{Name = "Own Number", IsSelected = true },
                new PrepaidModel{Name = "Another Number"},
            };
            // RedeemCommand reads SelectedBundle.Name first, so the own-number entry is selected
            // from the start; a null here would end in the catch block.
            SelectedBundle = Numbers[0];

        }
        /// <summary>
        /// Three routes, chosen by SelectedBundle.Name and validation. For another number that
        /// validates, it redeems for the typed number with brackets and spaces removed. For own
        /// number with NumberEntered set, it redeems for NumberEntered. For own number with
        /// NumberEntered still null, it redeems for SettingsManager.GetMSISDN(). In every other
        /// case it shows the validation error.
        /// </summary>
        public ICommand RedeemCommand => new Command(async () =>
        {
            CurrentState = State.Loading;
            IsBusy = true;
            try
            {
                // The && short-circuits, so validation runs only for another number; when
                // validation fails, control falls to the else branch, which reports the error.
                if (SelectedBundle.Name != "Own Number" && _mobileNumber.Validate())
                {
                    // The parts are joined without separators, e.g. four 4-character parts make
                    // 16; a null part adds nothing, so a missing part fails the length check.
                    var voucher = FirstInput + SecondInput + ThirdInput + FourthInput;
                    if (voucher.Length == 16)
                    {
                        // Removes brackets and spaces only, e.g. "(012) 345 6789" becomes
                        // "0123456789"; other characters such as dashes pass through.
                        var mobile = _mobileNumber.Value.Replace("(", "").Replace(")", "").Replace(" ", "");
                        var response = await _productsManager.RedeemVoucherAsync(mobile, voucher, nameof(RedeemVoucherViewModel));
                        // When the response is null or ResultCode is not zero, a failure message is
                        // shown instead.
                        if (response != null && response.ResultCode == 0)
                        {
                            CurrentState = State.None;
                            IsBusy = false;
                            // Dismissing the success message runs
                            // NavigationService.InitializeAsync.
                            ShowCustomMessage("Notification", response.FriendlyCustomerMessage, async () =>
                            {
                                await NavigationService.InitializeAsync();
                            });
                        }
                        else
                        {
                            CurrentState = State.None;
                            IsBusy = false;
                            ShowCustomMessage("Notification", response?.FriendlyCustomerMessage ?? "voucher could not be redeemed", null);
                        }
                    }
                    else
                    {
                        CurrentState = State.None;
                        IsBusy = false;
                        // Any length other than 16, shorter or longer, is rejected before any
                        // service call.
                        ShowCustomMessage("Notification", "voucher incorrect", null);
                    }

                }
                else
                {
                    if (SelectedBundle.Name == "Own Number" && NumberEntered != null)
                    {
                        if (SelectedBundle.Name == "Own Number")
                        {
                            var voucher = FirstInput + SecondInput + ThirdInput + FourthInput;
                            // On this route, a voucher that is not 16 characters shows no message;
                            // the command only clears the busy state at its end.
                            if (voucher.Length == 16)
                            {
                                // NumberEntered is set by LoadNumber, which runs only when the
                                // own-number option is tapped; while it is null, control goes to
                                // the fallback below.
                                var mobile = NumberEntered;
                                var response = await _productsManager.RedeemVoucherAsync(mobile, voucher, nameof(RedeemVoucherViewModel));
                                if (response != null && response.ResultCode == 0)
                                {
                                    CurrentState = State.None;
                                    IsBusy = false;
                                    // Own-number success uses the title "Hi there" instead of
                                    // "Notification"; dismissing it likewise runs
                                    // NavigationService.InitializeAsync.
                                    ShowCustomMessage("Hi there", response.FriendlyCustomerMessage, async () =>
                                    {
                                        await NavigationService.InitializeAsync();
                                    });
                                }
                                else
                                {
                                    CurrentState = State.None;
                                    IsBusy = false;
                                    ShowCustomMessage("Notification", response?.FriendlyCustomerMessage ?? "voucher could not be redeemed", null);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Any choice other than "Own Number" reaching here failed validation, so the
                        // message below with the validation error is shown.
                        if (SelectedBundle.Name == "Own Number")
                        {
                            if (SelectedBundle.Name == "Own Number")
                            {
                                var voucher = FirstInput + SecondInput + ThirdInput + FourthInput;
                                if (voucher.Length == 16)
                                {
                                    // Fallback when NumberEntered is still null, e.g. the user
                                    // kept the default own-number option and never tapped it, so
                                    // LoadNumber never ran.
                                    var mobile = SettingsManager.GetMSISDN();
                                    var response = await _productsManager.RedeemVoucherAsync(mobile, voucher, nameof(RedeemVoucherViewModel));
                                    if (response != null && response.ResultCode == 0)
                                    {
                                        CurrentState = State.None;
                                        IsBusy = false;
                                        ShowCustomMessage("Hi there", response.FriendlyCustomerMessage, async () =>
                                        {
                                            await NavigationService.InitializeAsync();
                                        });
                                    }
                                    else
                                    {
                                        CurrentState = State.None;
                                        IsBusy = false;
                                        ShowCustomMessage("Notification", response?.FriendlyCustomerMessage ?? "voucher could not be redeemed", null);
                                    }
                                }
                            }
                        }
                        else
                        {
                            CurrentState = State.None;
                            IsBusy = false;
                            // Reached for another number that failed validation; FirstError
                            // carries the failing rule's message.
                            ShowCustomMessage("Notification", _mobileNumber.FirstError, null);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception, including a null SelectedBundle or a failed service call, shows
                // its message and runs NavigationService.InitializeAsync on dismissal.
                CurrentState = State.None;
                IsBusy = false;
                ShowCustomMessage("Notification", e.Message, async () =>
                {
                    await NavigationService.InitializeAsync();
                });
            }
            // Runs after every path, including the catch, so the busy state always ends cleared
            // and each tap is tracked as a "Redeem voucher" event, whether it succeeded or not.
            CurrentState = State.None;
            IsBusy = false;
            Analytics.TrackEvent("Redeem voucher");
        });
        public ICommand BackCommand => new AsyncCommand(GotoTransferData);

        public PrepaidModel SelectedBundle
        {
            get => _selectedBundle;
            set => SetProperty(ref _selectedBundle, value);
        }
        async Task GotoTransferData()
        {
            await NavigationService.InitializeAsync();
        }
        public string PaymentMethodChoosen
        {
            get => _paymentMethod;
            set => SetProperty(ref _paymentMethod, value);
        }
        public bool IsEnabled
        {
            get => _isEnabled;
            set => SetProperty(ref _isEnabled, value);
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
        public string NumberEntered
        {
            get => _numberEntered;
            set => SetProperty(ref _numberEntered, value);
        }
        /// <summary>
        /// Expects the tapped PrepaidModel as its parameter; a null parameter throws when Name is
        /// read.
        /// </summary>
        public ICommand ChangeSelectedNumberCommand => new Command<PrepaidModel>((selectedBundle) =>
        {

            SelectedBundle = selectedBundle;
            PaymentMethodChoosen = SelectedBundle.Name;
            NumberFrame = true;
            // Any tap enables the form, since the constructor starts IsEnabled as false.
            IsEnabled = true;
            if (PaymentMethodChoosen == "Own Number")
            {
                NumberLabel = true;
                NumberEntry = false;
                // LoadNumber contains no await, so it completes synchronously and NumberEntered is
                // set before this command returns.
                LoadNumber();

            }
            else
            {
                // Warns the user, then shows the entry field; the number typed there is only
                // validated when RedeemCommand runs.
                ShowCustomMessage("Notification", "Your about to top up a different number.", null);
                NumberEntry = true;
                NumberLabel = false;
            }


        });
        /// <summary>
        /// Copies the stored number into NumberEntered, which RedeemCommand's own-number route uses
        /// ahead of its own GetMSISDN fallback.
        /// </summary>
        async Task LoadNumber()
        {
            CurrentState = State.Loading;
            IsBusy = true;
            var cellNum = SettingsManager.GetMSISDN();
            NumberEntered = cellNum;
            CurrentState = State.None;
            IsBusy = false;
        }

        /// <summary>
        /// Opens the standard terms and conditions document in the browser through
        /// Helper.OpenBrowser.
        /// </summary>
        public ICommand PrirodexWebCommand => new Command(async () => await Helper.OpenBrowser("https://www.provider.example/about_us/download/standardtermsandconditions.pdf"));

    }
}
