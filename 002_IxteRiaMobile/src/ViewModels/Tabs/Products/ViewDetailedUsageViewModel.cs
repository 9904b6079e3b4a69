/*
 * Builds the detailed usage screen: it loads airtime balances and free data, voice and SMS
 * resources for the subscriber, then exposes them as bindable collections and tab flags.
 * InitializeAsync awaits LoadDataBundles, which fills Balances from the billing manager and then
 * appends one summary entry per category to Usages, in the fixed order data, minutes, SMS. Each
 * summary carries a list of per-bundle rows. The tab commands then switch grid visibility and pick
 * an entry of Usages by index. The navigation commands at the end move to the bundle and airtime
 * purchase screens or reinitialise navigation.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Microsoft.AppCenter.Analytics;
using IxteRia.Mobile.MADManagers;
using IxteRia.Mobile.Interfaces.MADInterfaces.Interfaces;
using IxteRia.Mobile.Models.Enums;
using IxteRia.Mobile.Utils;
using IxteRia.Mobile.ViewModels.Base;
using IxteRia.Mobile.ViewModels.CommandCentre;
using ZentaNo.Helpers;
using Xamarin.Forms;
using IxteRia.Mobile.Models;
using IxteRia.Mobile.ViewModels.CommandCentre.TopUp;

namespace IxteRia.Mobile.ViewModels.Tabs.Products
{
    /// <summary>
    /// View model behind the detailed usage view; its state is filled once per InitializeAsync call
    /// and then read by bindings.
    /// </summary>
    public class ViewDetailedUsageViewModel : ViewModelBase
    {
        /// <summary>
        /// Source of the free data, voice and SMS resources read in LoadDataBundles.
        /// </summary>
        private readonly IProductsManager _productsManager;
        /// <summary>
        /// Turns raw byte, minute and second amounts into display values and unit labels.
        /// </summary>
        private readonly IDataSizeFormatter _dataSizeFormatter;
        /// <summary>
        /// Source of the airtime balances summed into AirtimeAmount.
        /// </summary>
        private readonly IBillingManager _billingManager;
        public ViewDetailedUsageViewModel(IProductsManager productsManager, IDataSizeFormatter dataSizeFormatter, IBillingManager billingManager)
        {
            _productsManager = productsManager;
            _dataSizeFormatter = dataSizeFormatter;
            _billingManager = billingManager;
        }
        /// <summary>
        /// Airtime, Data, Voice and SMS act as tab flags; after any of the four tab commands runs,
        /// exactly one of them is true.
        /// </summary>
        private bool _airtime;
        public bool Airtime { get => _airtime; set => SetProperty(ref _airtime, value); }
        private bool _data ;
        public bool Data { get => _data; set => SetProperty(ref _data, value); }
        /// <summary>
        /// UsageGridVisible and BalancesGridVisible are always set as opposites by the tab
        /// commands, so only one grid shows at a time.
        /// </summary>
        private bool _usageGridVisible;
        public bool UsageGridVisible { get => _usageGridVisible; set => SetProperty(ref _usageGridVisible, value); }
        private bool _balancesGridVisible;
        public bool BalancesGridVisible { get => this._balancesGridVisible; set => SetProperty(ref _balancesGridVisible, value); }
        private bool _voice;
        public bool Voice { get => _voice; set => SetProperty(ref _voice, value); }
        private bool _sms ;
        public bool SMS { get => _sms; set => SetProperty(ref _sms, value); }

        private ObservableCollection<ViewDetailedUsageModel> _usages;
        /// <summary>
        /// Unlike SetProperty, this setter raises the change on every assignment, even when the
        /// same collection is assigned again; items added later notify through ObservableCollection
        /// itself.
        /// </summary>
        public ObservableCollection<ViewDetailedUsageModel> Usages { get => _usages; set { _usages = value; OnPropertyChanged("Usages"); } }
        private ObservableCollection<ViewDetailedUsageModel> _balances;
        public ObservableCollection<ViewDetailedUsageModel> Balances { get => _balances; set { _balances = value; OnPropertyChanged("Balances"); } }
        private double _airtimeAmount;
        public double AirtimeAmount { get => _airtimeAmount; set => SetProperty(ref _airtimeAmount, value); }
        private double _airtimeAmount1;
        public double AirtimeAmount1 { get => _airtimeAmount1; set => SetProperty(ref _airtimeAmount1, value); }
        private int _total;
        public int Total { get => _total; set => SetProperty(ref _total, value); }
        private string _totalAmount;
        public string TotalAmount { get => _totalAmount; set => SetProperty(ref _totalAmount, value); }


        /// <summary>
        /// The usage entry currently shown in the usage grid, chosen from Usages by the data, voice
        /// and SMS commands.
        /// </summary>
        private ViewDetailedUsageModel _usage;
        public ViewDetailedUsageModel Usage
        {
            get => _usage;

            set
            {
                _usage = value;
                OnPropertyChanged("Usage");

            }
        }
        /// <summary>
        /// Airtime shows BalancesGridVisible and hides UsageGridVisible. The other three commands do the reverse and also
        /// pick the matching Usages entry.
        /// </summary>
        public ICommand AirtimeCommand => new Command(() =>
        {
            Data = false;
            Voice = false;
            SMS = false;
            Airtime = true;
            UsageGridVisible = false;
            BalancesGridVisible = true;
        });
        /// <summary>
        /// Each read of these expression-bodied properties builds a new Command, so
        /// DataCommand.Execute in LoadDataBundles runs a fresh instance with the same body.
        /// </summary>
        public ICommand DataCommand => new Command(() =>
        {
            UsageGridVisible = true;
            BalancesGridVisible = false;
            Data = true;
            Voice = false;
            SMS = false;
            Airtime = false;
            Usage = Usages[0];
        });
        public ICommand VoiceCommand => new Command(() =>
        {
            UsageGridVisible = true;
            BalancesGridVisible = false;
            Data = false;
            Voice = true;
            SMS = false;
            Airtime = false;
            Usage = Usages[1];
        });
        public ICommand SMSCommand => new Command(() =>
        {
            UsageGridVisible = true;
            BalancesGridVisible = false;
            Data = false;
            Voice = false;
            SMS = true;
            Airtime = false;
            Usage = Usages[2];
        });
        /// <summary>
        /// Rebuilds Balances and Usages from the two remote calls, shows a loading state meanwhile,
        /// and selects the data tab at the end when Usages has entries.
        /// </summary>
        private async Task LoadDataBundles()
        {
            
            // Fresh collections on each load, so the Count check in the finally block sees only
            // what this run added.
            Usages = new ObservableCollection<ViewDetailedUsageModel>();           
            Balances = new ObservableCollection<ViewDetailedUsageModel>();
            Analytics.TrackEvent("View Balances");
            // Loading state and IsBusy are cleared at the end of the method, after the finally
            // block.
            CurrentState = Xamarin.Forms.StateSquid.State.Loading;
            IsBusy = true;
            try
            {
                // Passes the subscriber number from settings and the runtime type name of this
                // view model.
                var getBalancePayload = await _billingManager.GetBalanceAsync(SettingsManager.GetMSISDN(), GetType().Name);
                if (getBalancePayload != null)
                {
                    // Only a non-empty balance list updates the airtime totals, e.g. balances 10
                    // and 2.5 give AirtimeAmount 12.5 and TotalAmount "R12.5", formatted by
                    // ToString with the current culture.
                    if (getBalancePayload.Balances != null && getBalancePayload.Balances.Any())
                    {
                        AirtimeAmount = getBalancePayload.Balances.Sum(x => x.BalanceAmount);
                        TotalAmount = "R" + AirtimeAmount.ToString();
                    }

                    var balance = new List<ViewDetailedUsageModel>();
                    if (getBalancePayload.Balances != null)
                    foreach (var airtimeBalance in getBalancePayload.Balances)
                    {
                        balance.Add(new ViewDetailedUsageModel()
                        {
                            BalanceAmount = airtimeBalance.BalanceAmount,
                            Description = airtimeBalance.Description.Replace("left", string.Empty),
                            BalanceDates = airtimeBalance.BalanceDate
                        });
                    }

                    // Also runs when Balances in the payload is null, leaving an empty collection;
                    // a null payload leaves the empty collection created at the start.
                    Balances = new ObservableCollection<ViewDetailedUsageModel>(balance);
                }
                // The code after this await resumes on the captured context, so all later
                // property and collection updates happen there too.
                var freeResources = await _productsManager.GetFreeResourcesAsync(SettingsManager.GetMSISDN(), GetType().Name);
                // A null result adds nothing to Usages, so the finally block selects no tab.
                if (freeResources != null)
                {
                    // Service match ignores case under the current culture, so "gprs" and "GPRS"
                    // both pass.
                    var gprsResources = freeResources.Where(s => s.Service.Equals("GPRS", StringComparison.CurrentCultureIgnoreCase));
                    if (gprsResources != null && gprsResources.Any())
                    {
                        // Keeps only GPRS entries whose Type equals one of these fixed strings;
                        // matching is exact and case-sensitive, so a type not in this list is left
                        // out of all data figures.
                        var dataBundles = gprsResources.Where(x => x.SubscriberFreeResource.Type == "aggregated" || x.SubscriberFreeResource.Type == "5022" || x.SubscriberFreeResource.Type == "5002" ||
                        x.SubscriberFreeResource.Type == "5029" || x.SubscriberFreeResource.Type == "5119" || x.SubscriberFreeResource.Type == "5043" || x.SubscriberFreeResource.Type == "5044" || x.SubscriberFreeResource.Type == "5118" ||
                        x.SubscriberFreeResource.Type == "5150" || x.SubscriberFreeResource.Type == "5127" || x.SubscriberFreeResource.Type == "5164" || x.SubscriberFreeResource.Type == "5163" ||
                        x.SubscriberFreeResource.Type == "5162" || x.SubscriberFreeResource.Type == "5081" || x.SubscriberFreeResource.Type == "5045" || x.SubscriberFreeResource.Type == "5174" ||
                        x.SubscriberFreeResource.Type == "5175" || x.SubscriberFreeResource.Type == "5177"  ||
                        x.SubscriberFreeResource.Type == "5080" || x.SubscriberFreeResource.Type == "5149" ||
                        x.SubscriberFreeResource.Type == "5134" ||
                        x.SubscriberFreeResource.Type == "5197");
                        // Reached only when GPRS entries exist; this branch covers the case where
                        // none of them has a listed type.
                        if (dataBundles != null && dataBundles.Any())
                        {
                            var balance = dataBundles.Sum(x => x.SubscriberFreeResource.TotalRemainingAmount);
                            var used = dataBundles.Sum(x => x.SubscriberFreeResource.UsedAmount);
                           
                            // Aggregate progress is the used share, e.g. 300 used and 100
                            // remaining give 300 / 400 * 100 = 75.
                            var progress = (used / (balance + used)) * 100;
                            var dataUsage = new ViewDetailedUsageModel()
                            {
                                Progress = progress,
                                Title = "DATA",
                                UsageType = UsageType.Data,
                                UsedValue = _dataSizeFormatter.GetFormattedDataSize(used, 2, DataSizeFormatter.DataSizes.TB),
                                UsedText = dataBundles.FirstOrDefault().SubscriberFreeResource.Measure.ToUpper() == "BYTES" ? _dataSizeFormatter.GetLargestUnitOfMeasurement(used) + " Used" : dataBundles.FirstOrDefault().SubscriberFreeResource.Measure + " Used",
                                LeftText = dataBundles.FirstOrDefault().SubscriberFreeResource.Measure.ToUpper() == "BYTES" ? _dataSizeFormatter.GetLargestUnitOfMeasurement(balance) + " Left" : dataBundles.FirstOrDefault().SubscriberFreeResource.Measure + " Left",
                                LeftValue = _dataSizeFormatter.GetFormattedDataSize(balance, 2, DataSizeFormatter.DataSizes.TB),
                                UsageBalances = new List<ViewDetailedUsageModel>()
                            };

                            // Each bundle row's Progress is the remaining share, e.g. 3 remaining
                            // and 1 used give 75, so the filter below drops bundles with nothing
                            // left.
                            foreach (var dataBundle in dataBundles)
                            {
                                dataUsage.UsageBalances.Add(new ViewDetailedUsageModel()
                                {
                                    Progress = (dataBundle.SubscriberFreeResource.TotalRemainingAmount / (dataBundle.SubscriberFreeResource.TotalRemainingAmount + dataBundle.SubscriberFreeResource.UsedAmount)) * 100,
                                    Description = dataBundle.SubscriberFreeResource.TypeName,
                                    ExpireDate = dataBundle.SubscriberFreeResource.ExpiryDate,
                                    LeftValue = _dataSizeFormatter.GetFormattedDataSize(dataBundle.SubscriberFreeResource.TotalRemainingAmount, 2, DataSizeFormatter.DataSizes.TB),
                                    LeftText = (dataBundle.SubscriberFreeResource.Measure.ToUpper() == "BYTES" ? _dataSizeFormatter.GetLargestUnitOfMeasurement(dataBundle.SubscriberFreeResource.TotalRemainingAmount) + " Left" : dataBundle.SubscriberFreeResource.Measure + " Left")
                                });
                            }

                            //Remove the empty bolts
                            if (dataUsage.UsageBalances.Any())
                            {
                                // Sorting on the nullable date puts rows without an expiry date
                                // first, then the rest by expiry day ascending.
                                dataUsage.UsageBalances = dataUsage.UsageBalances.Where(a => a.Progress != 0).OrderBy(e => e.ExpireDate?.Date).ToList();
                            }

                            // Becomes Usages[0], the entry DataCommand selects.
                            Usages.Add(dataUsage);
                        }
                        else
                        {
                            // Placeholder when GPRS entries exist but none has a listed type; the
                            // one below covers no GPRS entries at all, keeping the data slot at
                            // index 0 in both cases.
                            Usages.Add(new ViewDetailedUsageModel() { Title = "Data", UsedText = "NO Data", UsedValue = 0, Progress = 0 });
                        }
                    }
                    else
                    {
                        Usages.Add(new ViewDetailedUsageModel() { Title = "Data", UsedText = "No Data", UsedValue = 0, Progress = 0 });
                    }


                    // Voice match uppercases the service and compares it to "VOICE/VIDEO".
                    var voiceResources = freeResources.Where(s => s.Service.ToUpper() == "VOICE/VIDEO");
                    if (voiceResources != null && voiceResources.Any())
                    {
                        var minutesBundle = new ViewDetailedUsageModel();
                        double balanceMinutes = 0;
                        double usedMinutes = 0;
                        var _unitOfMeasurement = "MINUTES";
                        // Only MINUTES and SECONDS bundles feed the totals, matched on their
                        // uppercased measure; other measures are left out of both sums.
                        var minBundle = voiceResources.Where(x => x.SubscriberFreeResource.Measure.ToUpper() == "MINUTES").ToList();
                        var secBundle = voiceResources.Where(x => x.SubscriberFreeResource.Measure.ToUpper() == "SECONDS").ToList();
                        if (minBundle != null && minBundle.Count > 0)
                        {
                            balanceMinutes = minBundle.Sum(a => a.SubscriberFreeResource.TotalRemainingAmount);
                            usedMinutes = minBundle.Sum(a => a.SubscriberFreeResource.UsedAmount);
                        }

                        if (secBundle != null && secBundle.Count > 0)
                        {
                            // Seconds are divided by 60, so both running totals hold minutes.
                            // For example, 90 seconds adds 1.5.
                            balanceMinutes += secBundle.Sum(a => a.SubscriberFreeResource.TotalRemainingAmount) / 60;
                            usedMinutes += secBundle.Sum(a => a.SubscriberFreeResource.UsedAmount) / 60;
                        }

                        // Progress is the used share of all minutes, e.g. 30 used and 90 left give
                        // 25, passed through the formatter with zero as the last argument, while
                        // the values below use two.
                        minutesBundle.Progress = _dataSizeFormatter.GetFormattedMinutesAndSeconds((usedMinutes / (balanceMinutes + usedMinutes)) * 100, _unitOfMeasurement, 0);
                        minutesBundle.UsedValue = _dataSizeFormatter.GetFormattedMinutesAndSeconds(usedMinutes, _unitOfMeasurement, 2);
                        minutesBundle.LeftValue = _dataSizeFormatter.GetFormattedMinutesAndSeconds(balanceMinutes, _unitOfMeasurement, 2);
                        minutesBundle.UsedText = "Min Used";
                        minutesBundle.LeftText = "Min Left";
                        minutesBundle.UsageBalances = new List<ViewDetailedUsageModel>();


                        //Minutes With List

                        foreach (var minute in voiceResources)
                        {
                            // Every voice entry gets a row here, whatever its measure, and each
                            // row formats its amounts with its own measure rather than with
                            // minutes.
                            minutesBundle.UsageBalances.Add(new ViewDetailedUsageModel()
                            {
                                Description = minute.SubscriberFreeResource.TypeName,
                                ExpireDate = minute.SubscriberFreeResource.ExpiryDate,
                                Progress = (int)Math.Floor((minute.SubscriberFreeResource.TotalRemainingAmount / (minute.SubscriberFreeResource.TotalRemainingAmount + minute.SubscriberFreeResource.UsedAmount) * 100)),
                                UsedValue = _dataSizeFormatter.GetFormattedMinutesAndSeconds(minute.SubscriberFreeResource.UsedAmount, minute.SubscriberFreeResource.Measure, 2),
                                LeftValue = _dataSizeFormatter.GetFormattedMinutesAndSeconds(minute.SubscriberFreeResource.TotalRemainingAmount, minute.SubscriberFreeResource.Measure, 2),
                                LeftText = "Min Left"
                            });
                        }

                        //Remove the empty bolts
                        if (minutesBundle.UsageBalances.Any())
                        {
                            // Rows sort by the full expiry value, so rows with no date come first.
                            minutesBundle.UsageBalances = minutesBundle.UsageBalances.Where(a => a.Progress != 0).OrderBy(e => e.ExpireDate).ToList();
                        }

                        // Becomes Usages[1], the entry VoiceCommand selects.
                        Usages.Add(minutesBundle);
                    }
                    else
                    {
                        // Placeholder that keeps the minutes slot at index 1 when no voice entries
                        // exist.
                        Usages.Add(new ViewDetailedUsageModel() { Title = "Minutes", UsedText = "No Minutes", UsedValue = 0, Progress = 0 });
                    }

                    //SMS
                    var smsResources = freeResources.Where(s => s.Service.ToUpper() == "SMS/MMS");
                    if (smsResources != null && smsResources.Any())
                    {
                        var sms = new ViewDetailedUsageModel();
                        double unusedSms = smsResources.Sum(a => a.SubscriberFreeResource.TotalRemainingAmount);
                        double usedSms = smsResources.Sum(a => a.SubscriberFreeResource.UsedAmount);
                        var unitOfMeasurement = smsResources.FirstOrDefault().SubscriberFreeResource.Measure.ToUpper();

                        sms.UsageType = UsageType.SMS;
                        // Used share of all SMS, e.g. 20 used and 80 left give 20; the values
                        // below are raw counts, not formatted.
                        sms.Progress = (usedSms / (unusedSms + usedSms)) * 100;
                        sms.UsedValue = usedSms;
                        sms.LeftValue = unusedSms;
                        sms.LeftText = "SMS Left";
                        sms.UsedText = "SMS Used";
                        sms.UsageBalances = new List<ViewDetailedUsageModel>();

                        foreach (var item in smsResources)
                        {
                            sms.UsageBalances.Add(new ViewDetailedUsageModel()
                            {
                                Progress = item.SubscriberFreeResource.TotalRemainingAmount / (item.SubscriberFreeResource.TotalRemainingAmount + item.SubscriberFreeResource.UsedAmount) * 100,
                                Description = item.SubscriberFreeResource.TypeName,
                                ExpireDate = item.SubscriberFreeResource.ExpiryDate,
                                LeftValue = item.SubscriberFreeResource.TotalRemainingAmount,
                                LeftText = "Sms Left"
                            });
                        }

                        //Remove the empty bolts
                        if (sms.UsageBalances.Any())
                        {
                            // Since progress here is the remaining share, this filter drops SMS bundles
                            // with nothing left.
                            sms.UsageBalances = sms.UsageBalances.Where(a => a.Progress != 0).OrderBy(e => e.ExpireDate).ToList();
                        }

                        // Becomes Usages[2], the entry SMSCommand selects.
                        Usages.Add(sms);
                    }
                    else
                    {
                        // Placeholder that keeps the SMS slot at index 2 when no SMS entries
                        // exist.
                        Usages.Add(new ViewDetailedUsageModel() { Title = "SMS", UsedText = " ", UsedValue = 0, Progress = 0 });
                    }
                }


            }
            catch (Exception ex)
            {
                // Any failure in either remote call or in building the entries lands here; entries
                // added before the failure stay in Usages.
                Console.WriteLine(ex);

                // Shows an error message and hands it a callback that reinitialises navigation.
                ShowCustomMessage("Notification", " Sorry, We seem to have hit a technical error. Please try again", async () =>
                {
                    await NavigationService.InitializeAsync();
                });
                IsBusy = false;
            }
            finally
            {
                // This runs on success and on failure, selecting the data tab through Usages[0]
                // when Usages has entries.
                // Usages must therefore list data, minutes and SMS in that order, which is the
                // order the blocks above add them.
                if (Usages.Count > 0)
                    DataCommand.Execute(null);
            }
            // Runs after the finally block on both the success and the handled-failure path,
            // clearing the loading state.
            CurrentState = Xamarin.Forms.StateSquid.State.None;
            IsBusy = false;
        }
        /// <summary>
        /// The navigation data argument is not read; each call reloads everything from the
        /// managers.
        /// </summary>
        public override async Task InitializeAsync(object navigationData)
        {
            // Loading is awaited on the caller's context, so InitializeAsync returns after the
            // data arrives. Exceptions inside LoadDataBundles are handled by its own
            // catch.
            await LoadDataBundles();

        }
       
        /// <summary>
        /// Reinitialises navigation rather than going back one page; bound through BackCommand.
        /// </summary>
        private async Task GotoTransferData()
        {
            await NavigationService.InitializeAsync();
        }
        public ICommand BackCommand => new AsyncCommand(GotoTransferData);
        private async Task GoToBuyBundlesView()
        {
            // Opens the bundle purchase screen.
            await NavigationService.NavigateToAsync<BundlesViewModel>();
        }
        public ICommand GotoBuyBundlesCommand => new AsyncCommand(GoToBuyBundlesView);
        /// <summary>
        /// GotoAirtimeTopUpCommand and BuyAirtimeCommand both navigate to AirtimeBundlesViewModel.
        /// </summary>
        private async Task GotoAirtimeTopUp()
        {
            await NavigationService.NavigateToAsync<AirtimeBundlesViewModel>();
        }
        public ICommand GotoAirtimeTopUpCommand => new AsyncCommand(GotoAirtimeTopUp);
        private async Task GoToBuyAirtimeView()
        {
            await NavigationService.NavigateToAsync<AirtimeBundlesViewModel>();
        }
        public ICommand BuyAirtimeCommand => new AsyncCommand(GoToBuyAirtimeView);
      

    }
}
