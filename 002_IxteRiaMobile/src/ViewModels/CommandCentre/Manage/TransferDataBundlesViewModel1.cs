/*
 * Runs the first step of a data-bundle transfer: it validates the destination mobile number and
 * passes it on to TransferDataBundlesViewModel2 inside a new PaymentModel. It also holds a fixed
 * list of nine bundle options, with the first flagged IsSelected and the last drawn without a
 * separator line. Pressing Next swaps the button's background and text colours; a failed
 * validation shows the first validation error and restores the colours. Back resets navigation
 * through NavigationService rather than stepping back one page.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using IxteRia.Mobile.Helpers;
using IxteRia.Mobile.MADManagers;
using IxteRia.Mobile.Models;
using IxteRia.Mobile.Utils;
using IxteRia.Mobile.Validations;
using IxteRia.Mobile.ViewModels.Base;
using Xamarin.Forms;
using Xamarin.Forms.StateSquid;
using static Autofac.IContainer;

namespace IxteRia.Mobile.ViewModels.CommandCentre.Manage
{
    public class TransferDataBundlesViewModel1 : ViewModelBase
    {
        private readonly IProductsManager _productsManager;
        public TransferDataBundlesViewModel1(IProductsManager productsManager)
        {
            Color = Color.FromHex("#0083C2");
            ColorText = Color.FromHex("#FFFFFF");
            _productsManager = productsManager;
            // The number must pass both the South African number rule and the not-empty rule, and
            // each is given its own message.
            _mobileNumber = new ValidatableObject<string>();
            _mobileNumber.Validations.Add(new IsSANumberRule<string>());
            _mobileNumber.Validations.Add(new IsNotNullOrEmptyRule<string>
            {
                ValidationMessage = "Mobile number cannot be empty"
            });
            // Prices are fixed here rather than loaded, and the 500MB and 1GB entries both cost
            // 150.00.
            Bundles = new ObservableCollection<PrepaidModel>()
            {
                new PrepaidModel{Name = "10MB", Amount = 7.30, IsSelected = true },
                new PrepaidModel{Name = "50MB", Amount = 12.00 },
                new PrepaidModel{Name = "100MB", Amount = 20.00 },
                new PrepaidModel{Name = "150MB", Amount = 29.00 },
                new PrepaidModel{Name = "250MB", Amount = 70.00 },
                new PrepaidModel{Name = "500MB", Amount = 150.00 },
                new PrepaidModel{Name = "1GB", Amount = 150.00 },
                new PrepaidModel{Name = "2GB", Amount = 200.00 },
                new PrepaidModel{Name = "3GB", Amount = 305.00, ShowLine = false }               
            };
        }
        ValidatableObject<string> _mobileNumber;
        public ValidatableObject<string> MobileNumber
        {
            get => _mobileNumber;
            set
            {
                // Each assignment validates the new object at once; a null value is stored without
                // validating.
                SetProperty(ref _mobileNumber, value); _mobileNumber?.Validate();
            }
        }
        private bool _isActive;
        public bool IsActive
        {
            get
            {
                return _isActive;
            }
            set
            {
                // Returns early on an equal value, so assigning the current value raises no
                // notification.
                if (value == _isActive)
                    return;

                SetProperty(ref _isActive, value);
            }
        }

        bool _isSelected;
        public bool IsSelected
        {
            get { return _isSelected; }
            set => SetProperty(ref _isSelected, value);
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
        /// A plain auto-property, so replacing the whole collection raises no change notification;
        /// only changes inside the ObservableCollection are reported.
        /// </summary>
        public ObservableCollection<PrepaidModel> Bundles { get; set; }
        public ICommand MoreCommand => new Command(async () =>
        {
            // Navigates to a new instance of this same view model, which starts again with an
            // empty number and the default bundle list.
            await NavigationService.NavigateToAsync<TransferDataBundlesViewModel1>();
        });
        public ICommand NextCommand => new Command(async () =>
        {
            Color = Color.FromHex("#FFFFFF");
            ColorText = Color.FromHex("#0083C2");


            if (_mobileNumber.Validate())
            {
                PaymentModel PaymentModel = new PaymentModel();
                // Removes parentheses and spaces only, so "(082) 123 4567" becomes "0821234567"
                // before it is stored in the PaymentModel.
                var number = MobileNumber.Value.Replace("(", "").Replace(")", "").Replace(" ", "");
                PaymentModel.MobileNumber = number;
                await NavigationService.NavigateToAsync<TransferDataBundlesViewModel2>(PaymentModel);
            }
            else
            {
                // Shows the first failing rule's message, unlike the airtime screen, which always
                // shows a fixed text.
                ShowCustomMessage("Notification", _mobileNumber.FirstError);
                // Restores the colour pair that the Next press swapped so the button looks ready
                // to press again.
                Color = Color.FromHex("#0083C2");
                ColorText = Color.FromHex("#FFFFFF");
            }
        });
        public ICommand BackCommand => new AsyncCommand(GotoTransferData);
        private async Task GotoTransferData()
        {
            await NavigationService.InitializeAsync();
        }
    }
}
