/*
 * Lets the user send part of their data balance to another number. The constructor seeds Bundles
 * with a fixed price list and preselects the first entry. InitializeAsync receives a PaymentModel
 * holding the recipient number, asks the products manager what can be transferred, and rebuilds
 * Prepaids, Code and Title from the reply. TransferCommand calls AirtimeTransferAsync, which sends
 * Code, the selected Denomination and the recipient, and moves to the OTP screen on a non-null
 * reply. The recipient comes from the field InitializeAsync sets, so that call must run first.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using IxteRia.Mobile.Helpers;
using IxteRia.Mobile.MADManagers;
using IxteRia.Mobile.Models;
using IxteRia.Mobile.Utils;
using IxteRia.Mobile.ViewModels.Base;
using IxteRia.Mobile.Models.MADModels.Responses;
using Xamarin.Forms;
using static IxteRia.Mobile.Models.MADModels.Responses.QueryTransferableResourcesResponse;

namespace IxteRia.Mobile.ViewModels.CommandCentre.Manage
{
    public class TransferDataBundlesViewModel2 : BasePrepaidViewModel
    {
        /// <summary>
        /// Supplies both the transferable-resources query and the transfer request.
        /// </summary>
        readonly IProductsManager _productManager;

        private PrepaidModel _selectedTransferAmount;

        public PrepaidModel SelectedTransferAmount { get => _selectedTransferAmount; set {
                SetProperty(ref _selectedTransferAmount, value);
            } }


        /// <summary>
        /// Backing field read directly by AirtimeTransferAsync for the recipient number; it is only
        /// assigned through the PaymentModel setter.
        /// </summary>
        PaymentModel paymentModel;
        public PaymentModel PaymentModel
        {
            get
            {
                return paymentModel;
            }
            set
            {
                paymentModel = value;
                OnPropertyChanged(nameof(PaymentModel));
            }
        }
        /// <summary>
        /// Bound to the terms box; AirtimeTransferAsync refuses to send while it is false.
        /// </summary>
        bool isChecked;
        public bool IsChecked
        {
            get { return isChecked; }
            set
            {
                SetProperty(ref isChecked, value);
            }
        }

        /// <summary>
        /// Units type of the transferable resource, taken from the query reply and passed unchanged
        /// to the transfer request.
        /// </summary>
        private string code;
        public string Code { get => code; set => SetProperty(ref code, value); }


        private int _selectedAmount;
        public int SelectedAmount
        {
            get => _selectedAmount;
            set
            {
                SetProperty(ref _selectedAmount, value);

            }
        }
        /// <summary>
        /// Button fill and text colours; the constructor and TransferCommand set them to opposite
        /// pairs of the same two colours.
        /// </summary>
        Color _color;
        public Color Color
        {
            get => _color;
            set
            {
                SetProperty(ref _color, value);

            }
        }

        Color _colorText;
        public Color ColorText
        {
            get => _colorText;
            set
            {
                SetProperty(ref _colorText, value);

            }
        }
        public ObservableCollection<PrepaidModel> Bundles { get; set; }

        public ICommand NextCommand => new AsyncCommand(GotoTransferData);

        async Task GotoTransferData()
        {
            await NavigationService.NavigateToAsync<TransferDataBundlesViewModel2>();
        }

        public TransferDataBundlesViewModel2(IProductsManager productManager)
        {
            // Starting state is blue fill with white text, which TransferCommand inverts when
            // tapped.
            Color = Color.FromHex("#0083C2");
            ColorText = Color.FromHex("#FFFFFF");
            _productManager = productManager;
            // Fixed catalogue available before any server data arrives; Name is the label, Amount
            // the price, and Denomination the value sent as the transfer amount when that bundle
            // is selected.
            Bundles = new ObservableCollection<PrepaidModel>{ new PrepaidModel {
                    Name =  "25MB",
                    Amount = 7.3,
                    Denomination = "25",
                    HuaweiRef= "S1727",
                    IsSelected = true

                   },
                    new PrepaidModel {
                    Name =  "50MB",
                    Amount = 14.65,
                    Denomination = "50" ,
                    HuaweiRef= "S1728"

                    },
                    new PrepaidModel {
                    Name =  "100MB",
                    Amount = 29.25,
                    Denomination = "100",
                    HuaweiRef= "S1473"

                    },
                    new PrepaidModel {
                    Name =  "250MB",
                    Amount = 39.50,
                    Denomination = "250",
                    HuaweiRef= "S1474"

                    },
                    new PrepaidModel {
                    Name =  "500MB",
                    Amount = 69.60,
                    Denomination = "500",
                    HuaweiRef= "S1475"

                    },
                     new PrepaidModel {
                    Name =  "1GB + 1GB",
                    Amount = 100,
                    Denomination = "2048",
                    HuaweiRef= "S1476"

                    },
                      new PrepaidModel {
                    Name =  "2GB + 2GB",
                    Amount = 140,
                    Denomination = "4096",
                    HuaweiRef= "S1725"

                    },
                      new PrepaidModel {
                    Name =  "3GB",
                    Amount = 201,
                    Denomination = "3072",
                    HuaweiRef= "S2280",
                    ShowLine = false

                    }
          };
            // Preselecting the first bundle, the one created with IsSelected true, keeps
            // SelectedTransferAmount non-null so a transfer can read its Denomination without any
            // tap.
            SelectedTransferAmount = Bundles[0];

        }

        public ICommand TransferCommand => new Command(async () =>
        {
            Color = Color.FromHex("#FFFFFF");
            ColorText = Color.FromHex("#0083C2");

            if (SelectedTransferAmount != null)
            {
                var paymentModel = new PaymentModel
                {
                    BundleType = SelectedTransferAmount.Name

                };

            }
           // The call runs even when SelectedTransferAmount is null; then, once the terms are
           // ticked, reading its Denomination throws and the catch in AirtimeTransferAsync handles
           // it.
           await AirtimeTransferAsync();
        });

        private async Task AirtimeTransferAsync()
        {

            try
            {
                // Loading state and IsBusy are set before any check, and the finally block resets
                // them on every exit path, including the terms rejection.
                CurrentState = Xamarin.Forms.StateSquid.State.Loading;
                IsBusy = true;
                if (IsChecked == false)
                {
                    // The sender comes from stored settings and the recipient from the
                    // PaymentModel field; a null reply is treated as a failure, while an exception
                    // is reported as having nothing to transfer.
                    CompleteTransferDataResponse transfer = await _productManager.InitiateTransferDataAsync(SettingsManager.GetMSISDN(), paymentModel.MobileNumber, Code, SelectedTransferAmount.Denomination, nameof(TransferDataBundlesViewModel1));
                    if (transfer != null)
                    {
                        
                            await NavigationService.NavigateToAsync<DataTransferOTPViewModel>();
                            // Reset right after navigation; the finally block repeats the same
                            // reset.
                            CurrentState = Xamarin.Forms.StateSquid.State.None;
                            IsBusy = false;
                            Console.WriteLine("=============OTP======================");
                       
                        
                    }
                    else
                    {
                        this.ShowCustomMessage("Notification", " Sorry, We seem to have hit a technical error. Please try again",
                            async () =>
                            {
                                await NavigationService.InitializeAsync();
                            });
                    }
                }
                else
                {
                    this.ShowCustomMessage("Notification", "T's and C's not read.");
                }
            }
            catch (Exception)
            {
                // Any exception, including a null PaymentModel or bundle, ends here with this one
                // message; SelectedAmount is zeroed once the message has been requested.
                this.ShowCustomMessage("Notification", "The subscription does not have any resources to transfer.",
                            async () =>
                            {
                                await NavigationService.InitializeAsync();
                            }); SelectedAmount = 0;
            }
            finally
            {

                CurrentState = Xamarin.Forms.StateSquid.State.None;
                IsBusy = false;
            }
        }

        public ICommand ChangeSelectedTransferAmountCommand => new Command<PrepaidModel>((PrepaidModel selectedAmount) =>
        {
            // Assigning a fresh model first means the next assignment is a different instance from
            // the current one, even when the same bundle is tapped twice.
            SelectedTransferAmount = new PrepaidModel();
            SelectedTransferAmount = selectedAmount;
            foreach (var bundle in Bundles)
            {
                bundle.ShowOther = false;
            }
        });

        public override async Task InitializeAsync(object navigationData)
        {
            // Anything other than a PaymentModel is ignored, leaving Prepaids, Code and Title as
            // they were.
            if (navigationData is PaymentModel)
            {
                PaymentModel = navigationData as PaymentModel;
                CurrentState = Xamarin.Forms.StateSquid.State.Loading;
                IsBusy = true;

                try {
                    // A null reply skips the rebuild, and the finally block just clears the
                    // loading state.
                    var queryTransferable = await _productManager.GetQueryTransferableResourcesAsync(SettingsManager.GetMSISDN(), PaymentModel.MobileNumber, "TransferDataBundlesViewModel2");

                    if (queryTransferable != null)
                    {
                        var items = new List<PrepaidModel>();

                        // Code and Title are overwritten on each pass, so the last resource and
                        // last product win, while items keeps growing across every pass; with two
                        // resources and one product of three denominations, Prepaids ends with six
                        // entries, each denomination listed twice.
                        foreach (var resource in queryTransferable.Payload.resourceList)
                        {
                            Code = resource.UnitsType;
                            foreach (var item in queryTransferable.Payload.demoninationList)
                            {
                                Title = item.productName;
                                foreach(var denomination in item.denominations)
                                {
                                    var prepaidModel = new PrepaidModel
                                    {
                                       Name = denomination.desc,
                                       Denomination = denomination.amount
                                    };

                                    items.Add(prepaidModel);
                                }
                                // Prepaids is replaced with a new collection after each product,
                                // so bindings see one replacement per product.
                                Prepaids = new ObservableCollection<PrepaidModel>(items);
                                CurrentState = Xamarin.Forms.StateSquid.State.None;
                                IsBusy = false;
                            }

                        }
                    }
                    }
                catch (Exception)
                {
                    
                    // Query failures get the generic error message, and dismissing it
                    // re-initialises the navigation service.
                    this.ShowCustomMessage("Notification", " Sorry, We seem to have hit a technical error. Please try again",
                    async () =>
                    {
                        await NavigationService.InitializeAsync();
                    });
                }
                finally
                {
                    CurrentState = Xamarin.Forms.StateSquid.State.None;
                    IsBusy = false;
                }

            }
            
               
        }

        /// <summary>
        /// Leaves the screen through the same NavigationService.InitializeAsync call that the error
        /// messages use.
        /// </summary>
        public ICommand BackCommand => new AsyncCommand(NavigateBack);

        async Task NavigateBack()
        {
            await NavigationService.InitializeAsync();
        }

        public ICommand PrirodexWebCommand => new Command(async () =>
        {
            // Opens the terms and conditions document that the IsChecked rejection message asks
            // the user to have read.
            await Helper.OpenBrowser("https://www.operator.example/about_us/download/Subscriber_Terms_And_Conditions.pdf");
        });
    }
}
