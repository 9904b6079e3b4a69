/*
 * Builds a dashboard from two sources: a grid of eight shortcut tiles set up in the constructor,
 * and a carousel of four slides, of which the first is a donut chart of the subscriber's balances
 * and the other three are fixed banner images. InitializeAsync runs LoadDataBundles. That method
 * fetches subscription details for the page title, the airtime balance and the free resources
 * through the injected managers, and turns each category found into a ViewDetailedUsageModel. It
 * then passes that list to LoadBundles, which rebuilds Adverts. LoadDataBundles also installs
 * RefreshCommand, so a refresh repeats the whole load. Refresh is therefore unavailable until the
 * first load has finished.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Autofac;
using Microsoft.AppCenter.Analytics;
using MvvmHelpers;
using Newtonsoft.Json;
using IxteRia.Mobile.Models.MADModels;
using IxteRia.Mobile.Models.MADModels.Responses;
using IxteRia.Mobile.Helpers;
using IxteRia.Mobile.Interfaces.MADInterfaces.Interfaces;
using IxteRia.Mobile.MADManagers;
using IxteRia.Mobile.Models;
using IxteRia.Mobile.Models.Enums;
using IxteRia.Mobile.Repository;
using IxteRia.Mobile.ViewModels.Base;
using IxteRia.Mobile.ViewModels.CommandCentre.Manage;
using IxteRia.Mobile.ViewModels.CommandCentre.TopUp;
using IxteRia.Mobile.ViewModels.Tabs.Products;
using ZentaNo.Helpers;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace IxteRia.Mobile.ViewModels.Tabs.Dashboard
{
    public class DashboardViewModel2 : BasePrepaidViewModel
    {
        #region Fields

        /// <summary>
        /// This field and the two below come from the constructor and are used only by
        /// LoadDataBundles.
        /// </summary>
        private readonly IProductsManager _productsManager;
        private readonly IDataSizeFormatter _dataSizeFormatter;
        private readonly IBillingManager _billingManager;
        private int _position;
        /// <summary>
        /// Replaced with a new collection on every load rather than cleared. Views bound to the old
        /// instance see a property change, not item removals.
        /// </summary>
        private ObservableCollection<CarouselDataModel> _adverts;
        private ObservableRangeCollection<AirtimeBalanceModel> _airtimeBalances;
        private string _dataRemaining;
        private string _airtimeAmount;
        private ObservableCollection<ViewDetailedUsageModel> _balances;

        #endregion

        #region Properties

        public int Position
        {
            get { return _position; }
            set => SetProperty(ref _position, value);
        }

        /// <summary>
        /// Plain auto-property with no change notification, so setting it after binding does not
        /// update the view.
        /// </summary>
        public string CurrentIcon { get; set; }

        public ObservableCollection<CarouselDataModel> Adverts
        {
            get { return _adverts; }
            set => SetProperty(ref _adverts, value);
        }

        public ObservableRangeCollection<AirtimeBalanceModel> AirtimeBalances
        {
            // Unlike the SetProperty-backed properties, the setter raises the change notification
            // even when the same instance is assigned again.
            get => _airtimeBalances;
            set
            {
                _airtimeBalances = value;
                this.OnPropertyChanged("AirtimeBalances");
            }
        }

        /// <summary>
        /// Set only when the data branch of LoadDataBundles finds matching resources. Otherwise it
        /// keeps its earlier value, which is null before the first load.
        /// </summary>
        public string DataRemaining
        {
            get { return _dataRemaining; }
            set => SetProperty(ref _dataRemaining, value);
        }

        public string AirtimeAmount
        {
            get { return _airtimeAmount; }
            set => SetProperty(ref _airtimeAmount, value);
        }


        #endregion

        /// <summary>
        /// Always produces four slides in a fixed order: a donut slide, or a NoData slide when
        /// charts is empty, followed by the three banner images. The donut slide holds the same
        /// list instance that was passed in. Any() throws on null, but LoadDataBundles always
        /// passes a list.
        /// </summary>
        private async Task LoadBundles(List<ViewDetailedUsageModel> charts)
        {
            IsBusy = true;
            Adverts = new ObservableCollection<CarouselDataModel>();

            if (charts.Any())
            {
                Adverts.Add(new CarouselDataModel
                {
                    ChartOrImage = ChartOrImage.Donut,
                    DonutChart = charts,
                    ImageUrl = string.Empty
                });
            }
            else
            {
                Adverts.Add(new CarouselDataModel
                {
                    ChartOrImage = ChartOrImage.NoData,
                    DonutChart = null,
                    ImageUrl = string.Empty
                });
            }

            Adverts.Add(new CarouselDataModel
            {
                ChartOrImage = ChartOrImage.Image,
                ImageUrl = "http://media.example/today/media/photologue/photos/revolution-slider_v04.png"
            });

            Adverts.Add(new CarouselDataModel
            {
                ChartOrImage = ChartOrImage.Image,
                ImageUrl = "http://media.example/today/media/photologue/photos/y9-prime-banner-blue.png"
            });

            Adverts.Add(new CarouselDataModel
            {
                ChartOrImage = ChartOrImage.Image,
                ImageUrl = "http://media.example/today/media/photologue/photos/home-page-banner-phase-2_vZV7YoI.jpg"
            });
            IsBusy = false;
        }

        /// <summary>
        /// Tiles are added in display order. Each colour is read by key from
        /// Application.Current.Resources and cast to Color, so the application and those keys must
        /// exist: a missing key makes the indexer throw, and a non-Color value makes the cast fail.
        /// </summary>
        public DashboardViewModel2(IProductsManager productsManager, IDataSizeFormatter dataSizeFormatter,IBillingManager billingManager)
        {
            _productsManager = productsManager;
            _dataSizeFormatter = dataSizeFormatter;
            _billingManager = billingManager;
            Prepaids = new ObservableCollection<PrepaidModel>();

            Prepaids.Add(new PrepaidModel
            {
                Icon = "balancesIcon.png",
                Name = "View Balance",
                ViewModelType = typeof(ViewDetailedUsageViewModel),
                Color = (Color)Application.Current.Resources["PrirodexPurple"]
            });

            Prepaids.Add(new PrepaidModel
            {
                Icon = "minutesIcon.png",
                Name = "Airtime TopUp",
                ViewModelType = typeof(AirtimeBundlesViewModel),
                Color = (Color)Application.Current.Resources["PrirodexPink"]
            });

            Prepaids.Add(new PrepaidModel
            {
                Icon = "buyBundlesIcon.png",
                Name = "Data TopUp",
                ViewModelType = typeof(BundlesViewModel),
                Color = (Color)Application.Current.Resources["PrirodexPink"]
            });

            Prepaids.Add(new PrepaidModel
            {
                Icon = "Telbemex.png",
                Name = "Mo'Nice",
                ViewModelType = typeof(TelbemexViewModel),
                Color = (Color)Application.Current.Resources["PrirodexPowderBlue"]
            });

            Prepaids.Add(new PrepaidModel
            {
                Icon = "airtimeTransferIcon.png",
                Name = "Transfer Airtime",
                ViewModelType = typeof(TransferAirtimeViewModel1),
                Color = (Color)Application.Current.Resources["PrirodexDarkGreen"]
            });

            Prepaids.Add(new PrepaidModel
            {
                Icon = "transferDataIcon.png",
                Name = "Transfer Data",
                ViewModelType = typeof(TransferDataBundlesViewModel1),
                Color = (Color)Application.Current.Resources["PrirodexDarkGreen"]
            });

            Prepaids.Add(new PrepaidModel
            {
                Icon = "loadAirtimeIcon.png",
                Name = "Load Vouchers",
                ViewModelType = typeof(RedeemVoucherViewModel),
                Color = (Color)Application.Current.Resources["PrirodexOrange"]
            });

            // Unlike the other seven tiles, this one has no target view model type.
            Prepaids.Add(new PrepaidModel
            {
                Icon = "emergencyTopup.png",
                Name = "Emergency TopUp",
                ViewModelType = null,
                Color = (Color)Application.Current.Resources["PrirodexOrange"]
            });

            IsBusy = false;
        }

        public ObservableCollection<ViewDetailedUsageModel> Balances
        {
            get { return _balances; }
            set
            {
                _balances = value;
                OnPropertyChanged("Balances");
            }
        }

        /// <summary>
        /// The expression body creates a new Command each time the property is read, so bindings
        /// may receive different instances.
        /// </summary>
        public ICommand MoreCommand => new Command(async () =>
        {
            await NavigationService.NavigateToAsync<GetHelpViewModel>();
        });

        /// <summary>
        /// The tapped item, arriving as the command parameter, is forwarded unchanged as navigation
        /// data to the detailed usage page.
        /// </summary>
        public ICommand GotoUsageDetailsCommand => new Command<ViewDetailedUsageModel>(async (usageType) =>
                {
                    await NavigationService.NavigateToAsync<ViewDetailedUsageViewModel>(usageType);
                });

        /// <summary>
        /// Collects up to four chart models in this order: airtime, data, minutes, SMS. Each is
        /// added only when its source returns items. An exception stops the collection part-way,
        /// but the finally block still builds the carousel from whatever was gathered before the
        /// failure.
        /// </summary>
        private async Task LoadDataBundles()
        {
            IsBusy = true;
            List<ViewDetailedUsageModel> donutCharts = new List<ViewDetailedUsageModel>();
            AirtimeBalanceModel airtimeBalances = new AirtimeBalanceModel();

            try
            {
                // Logged on every load, including refreshes.
                Analytics.TrackEvent("Dashboard View");

                var subscriberInfo = await _productsManager.GetSubscriptionDetailsAsync(SettingsManager.GetMSISDN(),"DashboardViewModel2");


                // Takes the text before the first space of the subscriber name; a name with no
                // space is used whole. If the response, its payload or the name is null, firstName
                // is null and Title is left unchanged.
                string firstName = subscriberInfo?.Payload?.Name?.Split(' ')[0];

                if (firstName != null)
                {
                    Title = firstName + " - " + SettingsManager.GetMSISDN();
                    // Cached under "Title" so InitializeAsync can show it straight away on the
                    // next start.
                    Preferences.Set("Title", Title);
                }

                var tradBalance = await _billingManager.GetBalanceAsync(SettingsManager.GetMSISDN(), "DashboardViewModel2");

                // The airtime model shows only a total. For example, balances of 5.5 and 4.5 give
                // LeftValue 10.
                if (tradBalance != null && tradBalance.Balances != null && tradBalance.Balances.Any())
                {
                    ViewDetailedUsageModel model = new ViewDetailedUsageModel();
                    model.Title = "AIRTIME";
                    model.Rand = "R";
                    model.IsVisible = false;
                    model.LeftValue = tradBalance.Balances.Sum(x => x.BalanceAmount);
                    donutCharts.Add(model);
                }

                var subscriberAllResources = await _productsManager.GetFreeResourcesAsync(SettingsManager.GetMSISDN(), "DashboardViewModel2");

                if (subscriberAllResources != null)
                {
                    // The service name is matched case-insensitively with the current culture. The
                    // voice and SMS filters below compare ToUpper results instead.
                    var dataSubscriberResources = subscriberAllResources.Where(s => s.Service.Equals("GPRS", StringComparison.CurrentCultureIgnoreCase));

                    if (dataSubscriberResources != null && dataSubscriberResources.Any())
                    {
                        // Keeps only GPRS resources whose type is "aggregated" or one of the
                        // listed codes; resources of any other type are left out of every data
                        // total.
                        var data = dataSubscriberResources.Where(p =>
                        p.SubscriberFreeResource.Type == "aggregated"
                        || p.SubscriberFreeResource.Type == "5022"
                        || p.SubscriberFreeResource.Type == "5002"
                        || p.SubscriberFreeResource.Type == "5029"
                        || p.SubscriberFreeResource.Type == "5119"
                        || p.SubscriberFreeResource.Type == "5044"
                        || p.SubscriberFreeResource.Type == "5118"
                        || p.SubscriberFreeResource.Type == "5150"
                        || p.SubscriberFreeResource.Type == "5127"
                        || p.SubscriberFreeResource.Type == "5164"
                        || p.SubscriberFreeResource.Type == "5163"
                        || p.SubscriberFreeResource.Type == "5162"
                        || p.SubscriberFreeResource.Type == "5081"
                        || p.SubscriberFreeResource.Type == "5045"
                        || p.SubscriberFreeResource.Type == "5174"
                        || p.SubscriberFreeResource.Type == "5175"
                        || p.SubscriberFreeResource.Type == "5177"
                        || p.SubscriberFreeResource.Type == "5080"
                        || p.SubscriberFreeResource.Type == "5149" ||
                        p.SubscriberFreeResource.Type == "5134" ||
                        p.SubscriberFreeResource.Type == "5197");
                        // data is a deferred query, so Any, each Sum and each FirstOrDefault run
                        // the filter again.
                        if (data != null && data.Any())
                        {
                            double remainingDataTotal = data.Sum(a => a.SubscriberFreeResource.TotalRemainingAmount);
                            double usedDataTotal = data.Sum(a => a.SubscriberFreeResource.UsedAmount);

                            // Progress is the used share of the total. For example, 750 used and
                            // 250 remaining give 750 / 1000 × 100 = 75. Unit labels come from the
                            // first matching resource only. If its measure is BYTES in any case,
                            // the formatter picks a unit for each total; otherwise the raw measure
                            // string is shown.
                            ViewDetailedUsageModel dataDonutModel = new ViewDetailedUsageModel()
                            {
                                Progress = (usedDataTotal / (remainingDataTotal + usedDataTotal)) * 100,
                                Title = "DATA",
                                UsageType = UsageType.Data,
                                UsedValue = _dataSizeFormatter.GetFormattedDataSize(usedDataTotal, 2, DataSizeFormatter.DataSizes.TB),
                                UsedText = data.FirstOrDefault().SubscriberFreeResource.Measure.ToUpper() == "BYTES" ? _dataSizeFormatter.GetLargestUnitOfMeasurement(usedDataTotal, 0).ToString()
                     : data.FirstOrDefault().SubscriberFreeResource.Measure,
                                LeftValue = _dataSizeFormatter.GetFormattedDataSize(remainingDataTotal, 2, DataSizeFormatter.DataSizes.TB),
                                LeftText = data.FirstOrDefault().SubscriberFreeResource.Measure.ToUpper()
                     == "BYTES" ? _dataSizeFormatter.GetLargestUnitOfMeasurement(remainingDataTotal, 0).ToString()
                     : data.FirstOrDefault().SubscriberFreeResource.Measure,
                                Rand = ""
                            };

                            // The data slice is added only when something remains. With nothing
                            // remaining, DataRemaining becomes "0" and the model is dropped.
                            if (remainingDataTotal != 0)
                            {
                                // The cast to long drops any fractional byte count before
                                // conversion.
                                DataRemaining = Helper.ConvertBytesToRightValue((long)remainingDataTotal);
                                donutCharts.Add(dataDonutModel);
                            }
                            else
                            {
                                DataRemaining = "0";
                            }
                        }
                    }

                    var voiceVideoSubscriberResources = subscriberAllResources.Where(s => s.Service.ToUpper() == "VOICE/VIDEO");
                    if (voiceVideoSubscriberResources != null && voiceVideoSubscriberResources.Any())
                    {
                        ViewDetailedUsageModel voiceModel = new ViewDetailedUsageModel();
                        double remainingVoiceMinutes = 0;
                        double usedVoiceMinutes = 0;

                        var unitOfMeasurement = "MINUTES";

                        // Only resources measured in MINUTES or SECONDS count toward voice;
                        // resources in any other measure are ignored.
                        var voiceMinutesResources = voiceVideoSubscriberResources.Where(x => x.SubscriberFreeResource.Measure.ToUpper() == "MINUTES").ToList();

                        var secondsSubscriberResources = voiceVideoSubscriberResources.Where(x => x.SubscriberFreeResource.Measure.ToUpper() == "SECONDS").ToList();

                        if (voiceMinutesResources != null && voiceMinutesResources.Count > 0)
                        {
                            remainingVoiceMinutes = voiceMinutesResources.Sum(a => a.SubscriberFreeResource.TotalRemainingAmount);
                            usedVoiceMinutes = voiceMinutesResources.Sum(a => a.SubscriberFreeResource.UsedAmount);
                        }

                        if (secondsSubscriberResources != null && secondsSubscriberResources.Count > 0)
                        {
                            // Seconds are converted to minutes and added to the minute totals. For
                            // example, 10 minutes plus 90 seconds remaining give 10 + 1.5 = 11.5.
                            remainingVoiceMinutes += secondsSubscriberResources.Sum(a => a.SubscriberFreeResource.TotalRemainingAmount) / 60;
                            usedVoiceMinutes += secondsSubscriberResources.Sum(a => a.SubscriberFreeResource.UsedAmount) / 60;
                        }

                        // With no minutes or seconds left or used both totals are 0 and the ratio is
                        // 0/0, which is NaN for doubles, not an exception.
                        voiceModel.Progress = _dataSizeFormatter.GetFormattedMinutesAndSeconds((usedVoiceMinutes / (remainingVoiceMinutes + usedVoiceMinutes)) * 100, unitOfMeasurement, 0);
                        // Two decimal places for the amounts, against zero for Progress above.
                        voiceModel.UsedValue = _dataSizeFormatter.GetFormattedMinutesAndSeconds(usedVoiceMinutes, unitOfMeasurement, 2);
                        voiceModel.LeftValue = _dataSizeFormatter.GetFormattedMinutesAndSeconds(remainingVoiceMinutes, unitOfMeasurement, 2);
                        // The labels are fixed at "Min", whatever unit the formatter works with.
                        voiceModel.UsedText = "Min";
                        voiceModel.LeftText = "Min";
                        voiceModel.Title = "MINUTES";
                        voiceModel.Rand = "";
                        voiceModel.UsageType = UsageType.Voice;
                        // Unlike the data slice, the voice slice is added even when both totals
                        // are zero.
                        donutCharts.Add(voiceModel);
                    }

                    var smsSubscriberResources = subscriberAllResources.Where(s => s.Service.ToUpper() == "SMS/MMS");
                    if (smsSubscriberResources != null && smsSubscriberResources.Any())
                    {
                        ViewDetailedUsageModel smsDonutModel = new ViewDetailedUsageModel();
                        // SMS amounts are summed across all SMS/MMS resources and shown as raw
                        // numbers, without formatting.
                        double remainingAmountTotal = smsSubscriberResources.Sum(a => a.SubscriberFreeResource.TotalRemainingAmount);
                        double usedAmountTotal = smsSubscriberResources.Sum(a => a.SubscriberFreeResource.UsedAmount);
                        string measure = smsSubscriberResources.FirstOrDefault().SubscriberFreeResource.Measure.ToUpper();

                        smsDonutModel.UsageType = UsageType.SMS;
                        // For example, 21 used and 79 remaining give 21 / 100 × 100 = 21.
                        smsDonutModel.Progress = (usedAmountTotal / (remainingAmountTotal + usedAmountTotal)) * 100;
                        smsDonutModel.UsedValue = usedAmountTotal;
                        smsDonutModel.LeftValue = remainingAmountTotal;
                        smsDonutModel.LeftText = "SMS";
                        smsDonutModel.UsedText = "SMS";
                        smsDonutModel.Title = "SMS";
                        smsDonutModel.Rand = "";
                        donutCharts.Add(smsDonutModel);
                    }
                }
            }
            catch (Exception)
            {
                // The message's action re-runs navigation initialization. IsBusy is cleared here
                // and again in finally.
                ShowCustomMessage("Notification", " Sorry, We seem to have hit a technical error. Please try again", async () => await NavigationService.InitializeAsync());
                this.IsBusy = false;
            }
            finally
            {
                // Runs after both success and failure, so the carousel is always rebuilt. After an
                // error it shows the partial list, or the NoData slide if nothing was gathered.
                await LoadBundles(donutCharts);
                // Refresh reloads everything; the reload rebuilds the carousel with its own charts.
                RefreshCommand = new Command(async () =>
                {
                    this.IsBusy = true;
                    await LoadDataBundles();
                    this.IsBusy = false;
                });
                this.IsBusy = false;
            }
        }

        /// <summary>
        /// Reads the cached title so a name appears at once, then loads balances and waits for them.
        /// </summary>
        public async override Task InitializeAsync(object navigationData)
        {
            // The default is a single space, so a missing key yields " " rather than "" and takes
            // the else branch. Only an explicitly stored empty string takes the first branch.
            Title = Preferences.Get("Title", " ");
            if (Title == "")
            {
                // Both branches start the same load; its errors go to the catch inside LoadDataBundles.
                await LoadDataBundles();
            }
            else
            {
                Title = Title;
                await LoadDataBundles();
            }
        }
    }
}
