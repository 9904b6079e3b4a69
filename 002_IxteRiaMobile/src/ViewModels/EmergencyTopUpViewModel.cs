/*
 * Drives the emergency top-up screen. On navigation, InitializeAsync fetches eligibility for the
 * stored subscriber number and caches it in EmergencyTopUp. If nothing comes back or the result
 * code matches, it goes to the not-eligible screen; otherwise it fills MainList with airtime
 * options and preselects the first. The tab commands rebuild MainList from that cached response
 * without a new request. Buying needs the terms box checked and a selection; it then posts an OTP
 * initiation, keeps the reply in Root and opens the OTP screen. Every loader falls back to a
 * single placeholder entry when data is missing or an exception occurs.
 */
using StateSquid = Xamarin.Forms.StateSquid;
using MvvmHelpers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Input;
using IxteRia.Mobile.Helpers;
using IxteRia.Mobile.Interfaces.MADInterfaces.Interfaces;
using IxteRia.Mobile.MADManagers;
using IxteRia.Mobile.Models;
using IxteRia.Mobile.Utils;
using IxteRia.Mobile.ViewModels.Base;
using Xamarin.Forms;

namespace IxteRia.Mobile.ViewModels
{
    /// <summary>
    /// CurrentState, IsBusy, ShowCustomMessage and NavigationService are used without being
    /// declared here, so they come from the base class chain.
    /// </summary>
    public class EmergencyTopUpViewModel : BasePrepaidViewModel
    {
        readonly IProductsManager _productsManager;
        readonly IDataSizeFormatter _dataSizeFormatter;
        int typeOption;
        ObservableRangeCollection<EligiblePurchases> _airtimeMainList;
        public ObservableCollection<PrepaidModel> Amounts { get; set; }

        public ObservableCollection<PrepaidModel> Types { get; set; }
        /// <summary>
        /// LoadAirtime only ever sets this to an empty collection; the airtime entries the user
        /// picks from are put into MainList instead.
        /// </summary>
        public ObservableRangeCollection<EligiblePurchases> AirtimeMainList
        {
            get => _airtimeMainList;
            set
            {
                _airtimeMainList = value;
                OnPropertyChanged(nameof(AirtimeMainList));
            }
        }
		ObservableRangeCollection<EligiblePurchases> _dataMainList;
		/// <summary>
		/// LoadData only resets this to an empty collection; data entries go into MainList.
		/// </summary>
		public ObservableRangeCollection<EligiblePurchases> DataMainList
		{
			get => _dataMainList;
			set
			{
				_dataMainList = value;
				OnPropertyChanged(nameof(DataMainList));
			}
		}
		ObservableRangeCollection<EligiblePurchases> _mainList;
		/// <summary>
		/// Holds the options every loader produces. Each loader replaces the whole collection
		/// rather than editing it in place, so change notification fires once per load.
		/// </summary>
		public ObservableRangeCollection<EligiblePurchases> MainList
        {
            get => _mainList;
            set
            {
                _mainList = value;
                OnPropertyChanged(nameof(MainList));
            }
        }

        public ObservableCollection<PrepaidModel> AmountRequest { get; set; }
        IxteRia.Mobile.Models.MADModels.Responses.GetEmergencyTopUpEligibilityResponse _emergencyTopUp;
        /// <summary>
        /// Every loader reads from this cached response, so switching tabs only reshapes data
        /// already fetched. The setter raises no change notification.
        /// </summary>
        public IxteRia.Mobile.Models.MADModels.Responses.GetEmergencyTopUpEligibilityResponse EmergencyTopUp
        {
            get => _emergencyTopUp;
            set
            {
                _emergencyTopUp = value;
            }
        }

        EmergencyInitiate _root;
        /// <summary>
        /// Filled by PostProvission from the OTP initiation reply; BuyCommand copies its sessionId
        /// into the payment reference.
        /// </summary>
        public EmergencyInitiate Root
        {
            get => _root;
            set => SetProperty(ref _root, value);
        }

        private bool _showingData = false;
        public bool ShowingData
        {
            get => _showingData; set
            {
                _showingData = value;
                OnPropertyChanged(nameof(ShowingData));
            }
        }

        private bool _showingAirtime = false;
        public bool ShowingAirtime
        {
            get => _showingAirtime; set
            {
                _showingAirtime = value;
                OnPropertyChanged(nameof(ShowingAirtime));
            }
        }

        EligiblePurchases _selectedBundle;
        /// <summary>
        /// Each successful load sets this to the first sorted entry, and ChangeSelectedCommand sets
        /// it to the tapped entry; PostProvission and BuyCommand read it.
        /// </summary>
        public EligiblePurchases SelectedBundle
        {
            get => _selectedBundle;
            set
            {
                SetProperty(ref _selectedBundle, value);
            }
        }

        PrepaidModel _selectedBundleType;
        public PrepaidModel SelectedBundleType
        {
            get => _selectedBundleType;
            set
            {
                SetProperty(ref _selectedBundleType, value);
            }
        }

        bool isChecked;
        /// <summary>
        /// Acts as the terms acceptance for BuyCommand: while false, only the terms notice is shown
        /// and no request is sent.
        /// </summary>
        public bool IsChecked
        {
            get => isChecked;
            set
            {
                SetProperty(ref isChecked, value);
            }
        }

        bool _isSelected;
        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                SetProperty(ref _isSelected, value);
            }
        }

        bool _data1 = false;
        /// <summary>
        /// Data1, Airtime1 and FreeMe are set together by the three tab commands, so exactly one of
        /// them is true after any of those commands runs.
        /// </summary>
        public bool Data1
        {
            get => _data1; set
            {
                _data1 = value;
            }
        }
        bool _airtime1 = false;
        public bool Airtime1
        {
            get => _airtime1; set
            {
                _airtime1 = value;
            }
        }

        bool _freeMe = false;
        public bool FreeMe
        {
            get => _freeMe; set
            {
                _freeMe = value;
            }
        }
        public EmergencyTopUpViewModel(IProductsManager productsManager, IDataSizeFormatter dataSizeFormatter)
        {
            // EmergencyTopUp is still null at this point, so this call only sets an empty
            // AirtimeMainList and the placeholder MainList. The method has no awaits, so it
            // completes before the constructor continues.
            LoadAirtime();
            _productsManager = productsManager;
			_dataSizeFormatter = dataSizeFormatter;
            ShowingAirtime = false;
            ShowingData = true;
            Root = this._root;
        }

        /// <summary>
        /// Each read of this property builds a new Command. It marks airtime as the active tab and
        /// rebuilds MainList from the cached response.
        /// </summary>
        public ICommand AirtimeCommand => new Xamarin.Forms.Command(async () =>
        {
            Airtime1 = true;
            Data1 = false;
            FreeMe = false;
            IsSelected = true;
            await LoadAirtime();
        });

        /// <summary>
        /// Marks data as the active tab and rebuilds MainList from the data section of the cached
        /// response.
        /// </summary>
        public ICommand DataCommand => new Xamarin.Forms.Command(async () =>
        {
            Airtime1 = false;
            Data1 = true;
            FreeMe = false;
            await LoadData();
        });

        public ICommand FreeCommand => new Xamarin.Forms.Command(async () =>
        {
            Airtime1 = false;
            Data1 = false;
            FreeMe = true;
            // Shows the placeholder entry directly rather than reading any options from the
            // response.
            CreateEmptyList();
        });

        public ICommand ChangeSelectedCommand => new Xamarin.Forms.Command<EligiblePurchases>(async (selectedAmount) =>
        {
            // Only records the tapped entry; the IsSelected flag that a loader set on the first
            // entry is left as it is.
            SelectedBundle = selectedAmount;
        });

        private async Task GotoTransferData(PaymentModel paymentModel)
        {
            // Passes the payment details as navigation data to the OTP screen.
            await NavigationService.NavigateToAsync<EmergencTopUpOTPViewModel>(paymentModel);
        }

        /// <summary>
        /// Order matters here: PostProvission has to finish and set Root before its sessionId is
        /// copied into the payment model.
        /// </summary>
        public ICommand BuyCommand => new Xamarin.Forms.Command(async () =>
        {
            try
            {
                CurrentState = StateSquid.State.Loading;
                IsBusy = true;
                if (IsChecked)
                {
                    // A null selection is reported as not eligible, and dismissing the message
                    // reinitializes navigation.
                    if (SelectedBundle != null)
                    {
                        await PostProvission();
                        var paymentModel = new PaymentModel();
                        paymentModel.Reference = Root.sessionId;
                        // TypeOption carries the category code that the loaders store in period
                        // ('1' airtime, '2' data, '3' product). BundleTitle carries the display
                        // text, e.g. 'R50' for an airtime amount of 50.
                        paymentModel.TypeOption = SelectedBundle.period;
                        paymentModel.BundleTitle = SelectedBundle.amount;
                        await GotoTransferData(paymentModel);
                    }
                    else
                    {
                        ShowCustomMessage("Notification", "You are not eligible for this service", async () =>
                        {
                            await NavigationService.InitializeAsync();
                        });
                    }
                    // This is tracked on every attempt made with the box checked, whether or not a
                    // bundle was selected.
                    Microsoft.AppCenter.Analytics.Analytics.TrackEvent("Emergency Top Up");

                    // Returning from inside try still runs the finally block, which clears the
                    // loading state.
                    return;
                }
                else
                    ShowCustomMessage("Notification", "T's and C's not read.", null);
            }
            catch (Exception)
            {
                // Any exception raised while building the payment or navigating lands here.
                ShowCustomMessage("Notification", "Connection timed out please try again", async () =>
                {
                    await NavigationService.InitializeAsync();
                });
            }
            finally
            {
                CurrentState = StateSquid.State.None;

                IsBusy = false;
            }
        });

        /// <summary>
        /// Builds product entries from payload.product with category code '3'. A bundleSize S and
        /// amount A give the text 'S (RA)', and bundleSize keeps the raw amount.
        /// </summary>
        async Task LoadFreeMe()
        {
            var eligibility = EmergencyTopUp;
            try
            {
                if (eligibility != null)
                {
                    var mainList = new List<EligiblePurchases>();
                    if (eligibility.payload.product.eligiblePurchase?.Any() == true)
                    {
                        foreach (var item in eligibility.payload.product.eligiblePurchase)
                        {
                            mainList.Add(new EligiblePurchases
                            {
                                amount = ($"{item.bundleSize}") + $" (R{item.amount})",
                                bundleTitle = ($"{item.bundleSize}") + $" (R{item.amount})",
                                bundleName = $"{item.bundleName}",
                                bundleSize = item.amount,
                                Title = "PRODUCT",
                                period = "3"
                            });
                        }
                        // The sort compares the display strings, not numbers. Period is '3' for
                        // every entry, so the ThenBy never decides the order.
                        var sorted = mainList.OrderBy(x => x.amount).ThenBy(y => y.period);
                        MainList = new ObservableRangeCollection<EligiblePurchases>(sorted);
                        var first = MainList.FirstOrDefault();
                        // The Any() check above guarantees at least one entry, so first is not
                        // null here.
                        first.IsSelected = true;
                        SelectedBundle = first;
                        if (MainList == null)
                        {
                            CreateEmptyList();
                        }
                    }
                    else
                    {
                        CreateEmptyList();
                    }
                }
                else
                {
                    CreateEmptyList();
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing payload section, leaves only the placeholder
                // entry.
                CreateEmptyList();
            }
        }

        /// <summary>
        /// Same flow as LoadAirtime, but for payload.data: it builds data entries with category
        /// code '2' and preselects the first.
        /// </summary>
        async Task LoadData()
        {
            var eligibility = EmergencyTopUp;
            try
            {
                DataMainList = new ObservableRangeCollection<EligiblePurchases>();
                if (eligibility != null)
                {
                    var mainList = new List<EligiblePurchases>();
                    // Count is read before the null-conditional check below, so a null list throws
                    // here and the catch shows the placeholder.
                    if (eligibility.payload.data.eligiblePurchase.Count > 0)
                    {
                        if (eligibility.payload.data.eligiblePurchase?.Any() == true)
                        {
                            // Parsing and printing with en-US rules makes '.' the decimal
                            // separator regardless of device culture.
                            System.IFormatProvider format = new System.Globalization.CultureInfo("en-US");
                            foreach (var item in eligibility.payload.data.eligiblePurchase)
                            {
                                // 'None' becomes 0, and e.g. '12.5' becomes 12.5, shown as
                                // 'R12.50' by the "F" format. Any other non-numeric text throws
                                // and the whole list falls back to the placeholder.
                                double number = item.amount is "None" ? 0 : double.Parse(item.amount, format);

                                // amount and bundleTitle share the period and bundleSize text but
                                // differ in suffix, '(R12.50)' versus 'at R12.50'. bundleSize
                                // keeps the raw amount string used later in the request.
                                mainList.Add(new EligiblePurchases
                                {
                                    amount = ($"{item.period} {item.bundleSize}") + $" (R{number.ToString("F", format)})",
                                    bundleTitle = $"{item.period} {item.bundleSize}" + $" at R{number.ToString("F", format)}",
                                    bundleName = $"{item.bundleSize}",
                                    bundleSize = item.amount,
                                    Title = "DATA",
                                    period = "2"
                                });
                            }
                            // Every entry has period '2', so the order comes from the display
                            // text, which starts with the item's period text.
                            var sorted = mainList.OrderBy(x => x.period).ThenBy(x=>x.amount).ToList();
                            MainList = new ObservableRangeCollection<EligiblePurchases>(sorted);
                            var first = MainList.FirstOrDefault();
                            first.IsSelected = true;
                            SelectedBundle = first;
                        }
                        else
                        {
                            CreateEmptyList();
                        }
                    }
                    else
                    {
                        CreateEmptyList();
                    }
                }
                else
                {
                    CreateEmptyList();
                }
            }
            catch (Exception ex)
            {
               CreateEmptyList();
            }
        }

        /// <summary>
        /// Builds airtime entries from payload.airtime with category code '1' and the text 'R' plus
        /// the amount, then preselects the first.
        /// </summary>
        async Task LoadAirtime()
        {
            var eligibility = EmergencyTopUp;
            try
            {
                AirtimeMainList = new ObservableRangeCollection<EligiblePurchases>();
                if (eligibility != null)
                {
                    var mainList = new List<EligiblePurchases>();
                    if (eligibility.payload.airtime.eligiblePurchase.Count > 0)
                    {
                        if (eligibility.payload.airtime.eligiblePurchase?.Any() == true)
                        {
                            foreach (var item in eligibility.payload.airtime.eligiblePurchase)
                            {
                                mainList.Add(new EligiblePurchases
                                {
                                    amount = "R" + $"{item.amount}",
                                    bundleTitle = "R" + $"{item.amount}",
                                    bundleName = "",
                                    bundleSize = item.amount,
                                    Title = "AIRTIME",
                                    period = "1"
                                });
                            }
                            // This is a string sort, compared character by character, so 'R100'
                            // comes before 'R20'.
                            var sorted = mainList.OrderBy(x => x.amount).ToList();
                            MainList = new ObservableRangeCollection<EligiblePurchases>(sorted);
                            var first = MainList.FirstOrDefault();
                            first.IsSelected = true;
                            SelectedBundle = first;
                        }
                        else
                        {
                            CreateEmptyList();
                        }
                    }
                    else
                    {
                        CreateEmptyList();
                    }
                }
                else
                {
                    CreateEmptyList();
                }
            }
            catch (Exception ex)
            {
                CreateEmptyList();
            }
        }

        /// <summary>
        /// Replaces MainList with one entry carrying the no-amounts text, IsTab false and IsPressed
        /// true. SelectedBundle is not touched, so it keeps whatever an earlier load chose.
        /// </summary>
        async void CreateEmptyList()
        {
            var placeholder = new List<EligiblePurchases>
                {
                    new EligiblePurchases
                    {
                         amount="No Amounts available",
                         IsTab=false,
                         IsPressed=true
                    }
            };
            MainList = new ObservableRangeCollection<EligiblePurchases>(placeholder);
        }

        async void GotoNotEligible()
        {
            // Called without await from InitializeAsync, which returns right after starting this
            // navigation.
            await NavigationService.NavigateToAsync<EmergencyTopUpUnsuccessfullViewModel>();
        }

        public ICommand PrirodexWebCommand => new Xamarin.Forms.Command(async () =>
        {
            // Opens the terms document in the device browser.
            await Helper.OpenBrowser("https://www.carrier.example/about_us/download/Ts%20and%20Cs_Emergency%20Top%20Up%20V3.pdf");
        });

        /// <summary>
        /// Sends the OTP initiation request for SelectedBundle and stores the parsed reply in Root.
        /// Errors are shown as a message here and not rethrown, so BuyCommand carries on
        /// afterwards.
        /// </summary>
        async Task PostProvission()
        {
            try
            {
                CurrentState = StateSquid.State.Loading;
                IsBusy = true;

                var request = new Models.Initiate();
                // This is the same stored subscriber number that InitializeAsync uses for the
                // eligibility lookup.
                request.cellNo = SettingsManager.GetMSISDN();

                request.referenceOne = "EMERGENCY TOPUP";
                // Title is the category label ('AIRTIME', 'DATA' or 'PRODUCT'), and referenceThree
                // prefixes the raw amount, so '50' becomes 'R50'. referenceFour is empty for
                // airtime entries.
                request.referenceTwo = SelectedBundle.Title;
                request.referenceThree = "R" + SelectedBundle.bundleSize;
                request.referenceFour = SelectedBundle.bundleName;

                // The request is serialized, parsed into a JObject and written out again, so the
                // body sent is the JObject's text form of the same fields.
                var json = JsonConvert.SerializeObject(request);
                var client = new HttpClient();
                var data = JObject.Parse(json);

                HttpResponseMessage response = await client.PostAsync(
                    $"https://rica.carrier.example/workflow/otp/initiate",
                    new StringContent(data.ToString(), Encoding.UTF8, "application/json"));
                // Any non-success status throws here, which goes to the catch and leaves Root
                // unchanged.
                response.EnsureSuccessStatusCode();

                var responseString = await response.Content.ReadAsStringAsync();

                EmergencyInitiate orderData = JsonConvert.DeserializeObject<EmergencyInitiate>(responseString);
                Root = orderData;
            }
            catch (Exception ex)
            {
                ShowCustomMessage("Notification", "Connection timed out please try again", async () =>
                {
                    await NavigationService.InitializeAsync();
                });
            }
            finally
            {
                // Clears the loading state before BuyCommand navigates; BuyCommand clears it again
                // in its own finally.
                CurrentState = StateSquid.State.None;

                IsBusy = false;
            }
        }

        /// <summary>
        /// Runs when the screen is navigated to. It sets the loading state for the whole lookup and
        /// clears it in finally on every path.
        /// </summary>
        public override async Task InitializeAsync(object navigationData)
        {
            try
            {
                CurrentState = StateSquid.State.Loading;
                IsBusy = true;
                var eligibility = await _productsManager.GetEmergencyTopUpEligibilityAsync(SettingsManager.GetMSISDN(), 0, "EmergencyTopUpViewModel");
                EmergencyTopUp = eligibility;

                // ToLower makes the code match case-insensitive, so an upper-case code in the
                // response also leads to the not-eligible screen.
                if (EmergencyTopUp == null || eligibility.resultMessageCode.ToLower().Contains("api-gete-014"))
                {
                    GotoNotEligible();
                    return;
                }

                if (EmergencyTopUp != null)
                {
                    var mainList = new List<EligiblePurchases>();
                    // Airtime entries are built only when the data list is non-empty and the
                    // airtime list has entries; otherwise the placeholder is shown.
                    if (EmergencyTopUp.payload.data.eligiblePurchase.Count > 0)
                    {
                        if (eligibility.payload.airtime.eligiblePurchase?.Any() == true)
                        {
                            foreach (var item in eligibility.payload.airtime.eligiblePurchase)
                            {
                                // Unlike LoadAirtime, this path leaves bundleTitle unset.
                                mainList.Add(new EligiblePurchases
                                {
                                    amount = "R" + $"{item.amount}",
                                    bundleName = "",
                                    bundleSize = item.amount,
                                    Title = "AIRTIME",
                                    period = "1"
                                });
                            }
                            var sorted = mainList.OrderBy(x => x.amount).ToList();
                            MainList = new ObservableRangeCollection<EligiblePurchases>(sorted);
                            var first = MainList.FirstOrDefault();
                            first.IsSelected = true;
                            SelectedBundle = first;
                        }
                        else
                        {
                            CreateEmptyList();
                        }
                    }
                    else
                        CreateEmptyList();
                }
                else
                    CreateEmptyList();
            }
            catch (Exception ex)
            {
                // A failed lookup or a missing payload section shows the placeholder instead of
                // redirecting.
                CreateEmptyList();
            }
            finally
            {
				CurrentState = StateSquid.State.None;

				IsBusy = false;
            }
        }

        /// <summary>
        /// Opens the top-up history screen.
        /// </summary>
        public ICommand HistoryCommand => new AsyncCommand(GotoHistoryData);

        async Task GotoHistoryData()
        {
            await NavigationService.NavigateToAsync<EmergencyTopUpHistoryViewModel>();
        }

        /// <summary>
        /// Reinitializes navigation. This overload takes no parameters and is distinct from the one
        /// that takes a PaymentModel.
        /// </summary>
        public ICommand BackCommand => new AsyncCommand(GotoTransferData);

        async Task GotoTransferData()
        {
            await NavigationService.InitializeAsync();
        }
    }

}
