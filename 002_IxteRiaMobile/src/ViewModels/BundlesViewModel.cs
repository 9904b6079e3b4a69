/*
 * Lets the user pick a bundle category, then a bundle type within it, then a bundle, and passes
 * the choice on to payment. InitializeAsync loads the eligible bundles for the stored MSISDN and
 * builds the categories. Setting SelectedPrepaid rebuilds BundleTypes and runs
 * ChangeSelectedBundleTypeCommand for the first type, which rebuilds Bundles and selects the first
 * bundle. NextCommand packs the three selections into a PaymentModel and navigates to
 * PaymentViewModel.
 */
using StateSquid = Xamarin.Forms.StateSquid;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using IxteRia.Mobile.Interfaces.MADInterfaces.Interfaces;
using IxteRia.Mobile.MADManagers;
using IxteRia.Mobile.Models;
using IxteRia.Mobile.Utils;
using IxteRia.Mobile.ViewModels.Base;
using Xamarin.Forms;

namespace IxteRia.Mobile.ViewModels
{
    public class BundlesViewModel: BasePrepaidViewModel
    {
		private readonly IProductsManager _productsManager;
		private readonly IDataSizeFormatter _dataSizeFormatter;

		PrepaidModel _selectedPrepaid;
		/// <summary>
		/// The value must be non-null and have BundleType set; InitializeAsync only lists
		/// categories that have one. Each type becomes its own PrepaidModel that shares the
		/// category's BundleType. If the category has no types, BundleTypes and the bundle
		/// selection keep their previous values.
		/// </summary>
		public PrepaidModel SelectedPrepaid { get => _selectedPrepaid; set {
				SetProperty(ref _selectedPrepaid, value);

				var list = new List<PrepaidModel>();
				foreach (var bundleType in _selectedPrepaid.BundleType.BundleTypes)
				{
					list.Add(new PrepaidModel { Name = bundleType.Name, Bundles = bundleType.Bundles, BundleType = _selectedPrepaid.BundleType });
				}

				if(list.Any())
                {
					// The last row hides its separator and the first is preselected. The command
					// runs before BundleTypes is replaced, so Bundles is already rebuilt when the
					// new type list appears.
					list.Last().ShowLine = false;
					var firstItem = list.FirstOrDefault();
					firstItem.IsSelected = true;
					SelectedBundleType = firstItem;
					ChangeSelectedBundleTypeCommand.Execute(firstItem);

					BundleTypes = new ObservableCollection<PrepaidModel>(list);
                }
			} 
		}

		PrepaidModel _selectedBundleType;
		public PrepaidModel SelectedBundleType { get => _selectedBundleType; set => SetProperty(ref _selectedBundleType, value); }

		PrepaidModel _selectedBundle;
		public PrepaidModel SelectedBundle { get => _selectedBundle; set => SetProperty(ref _selectedBundle, value); }

		ObservableCollection<PrepaidModel> _bundleTypes;
		public ObservableCollection<PrepaidModel> BundleTypes { get => _bundleTypes; set => SetProperty(ref _bundleTypes, value); }

		ObservableCollection<PrepaidModel> _bundles;
		public ObservableCollection<PrepaidModel> Bundles { get => _bundles; set => SetProperty(ref _bundles, value); }

		public ObservableCollection<PrepaidModel> PaymentMethods { get; set; }
		/// <summary>
		/// Uses a fixed en-US culture so that prices parse with a dot as the decimal separator,
		/// whatever the device culture is.
		/// </summary>
		System.IFormatProvider cultureUS = new System.Globalization.CultureInfo("en-US");

		public BundlesViewModel(IProductsManager productsManager, IDataSizeFormatter dataSizeFormatter)
        {
			_productsManager = productsManager;
			_dataSizeFormatter = dataSizeFormatter;

            SelectedBundleType = new PrepaidModel();
            SelectedBundle = new PrepaidModel();
			MessagingCenter.Instance.Send<BundlesViewModel>(this, "setFocus");
		}

		PrepaidModel _usage;
		public PrepaidModel Usage
		{
			get => _usage;
			set
			{
				_usage = value;
				OnPropertyChanged(nameof(Usage));
			}
		}

		string _bundleDescription;
		public string BundleDescription
		{
			get => _bundleDescription;
			set
			{
				_bundleDescription = value;
				OnPropertyChanged(nameof(BundleDescription));
			}
		}

		public ICommand NextCommand => new Command(async () =>
		{
			// Both must be set, or a toast is shown instead. SelectedBundle is null after a type
			// with no bundles, because ChangeSelectedBundleTypeCommand clears it and the
			// placeholder row is never selected.
			if(SelectedBundle != null && SelectedPrepaid != null)
			{
				var paymentModel = new PaymentModel 
				{
					BundleType = SelectedBundleType.Name,
					Bundle = SelectedBundle.Name,
					MobileNumber = SettingsManager.GetMSISDN(),
					Amount = SelectedBundle.Amount,
					BundleTitle = SelectedPrepaid.Title,
					Reference = SelectedBundle.Reference
                };

				await GotoTransferData(paymentModel);
			}
            else
            {
				DialogService.ShowToast("Please Select Your Bundle Types/Bundle!", 5000);
            }
		});
		public ICommand ChangeSelectedPrepaidCommand => new Command(() =>
		{
			// Clears every category's flag before marking SelectedPrepaid, so only that one stays
			// marked; SelectedPrepaid must already be set.
			foreach (var prepaid in Prepaids)
				prepaid.IsSelected = false;

			SelectedPrepaid.IsSelected = true;
			MessagingCenter.Instance.Send<BundlesViewModel>(this, "setFocus");
		});

		public ICommand ChangeSelectedBundleCommand => new Command<PrepaidModel>((selectedBundle) =>
		{
			SelectedBundle = selectedBundle;
		});

		public ICommand ChangeSelectedBundleTypeCommand => new Command<PrepaidModel>((selectedBundleType) =>
		{
			SelectedBundle = null;
			SelectedBundleType = selectedBundleType;

			if(selectedBundleType?.Bundles != null)
            {
				var list = new List<PrepaidModel>();
				foreach(var bundle in selectedBundleType.Bundles)
                {
					// Price is turned into text and each comma becomes a dot before parsing with
					// cultureUS, so a price printed as "12,5" gives 12.5.
					var amount = double.Parse(bundle.Price.ToString().Replace(",", "."), cultureUS);
					list.Add(new PrepaidModel { Amount = amount , Name = bundle.ProductName, Reference = bundle.HuaweiRef});
                }

				if (list.Any())
                {
					list.Last().ShowLine = false;
					list.First().IsSelected = true;

					// The first bundle is both flagged IsSelected and made SelectedBundle, so
					// NextCommand works without a tap.
					Bundles = new ObservableCollection<PrepaidModel>(list);

					if(Bundles.Any())
                    {
						SelectedBundle = Bundles[0];
                    }
                    else
                    {
						SelectedBundle = null;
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
		});

		/// <summary>
		/// Leaves a single row named "empty" in Bundles and does not touch SelectedBundle.
		/// </summary>
		void CreateEmptyList()
        {
			var list = new List<PrepaidModel> { new PrepaidModel { Name = "empty" } };
			Bundles = new ObservableCollection<PrepaidModel>(list);
		}

		public override async Task InitializeAsync(object navigationData)
		{
			Microsoft.AppCenter.Analytics.Analytics.TrackEvent("Data Top Up");

			// Prepaids is emptied before the fetch, so a failed load shows no stale categories.
			Prepaids = new ObservableCollection<PrepaidModel>();
			CurrentState = StateSquid.State.Loading;
			IsBusy = true;

			try
			{
				var getEligibleBundlesResponse = await _productsManager.GetEligibleBundlesAsync(SettingsManager.GetMSISDN(), "BundlesViewModel");
				if (getEligibleBundlesResponse != null && getEligibleBundlesResponse.Any())
				{
					var list = new List<PrepaidModel>();

					foreach (var bundleType in getEligibleBundlesResponse)
					{
						// Removing "Bundles" leaves the trailing space, so "Social Bundles"
						// becomes "Social ", which matches the spaced names compared below.
						var item = new PrepaidModel { Name = bundleType.Name.Replace("Bundles", string.Empty), Icon = "bundlesIcon.png", Title = bundleType.Name };

						// A category is dropped when all its bundle types have empty names.
						// TrueForAll returns true on an empty list, so a category with no types is
						// dropped as well.
						if (!bundleType.BundleTypes.TrueForAll(r => string.IsNullOrEmpty(r.Name)))
						{
							item.BundleType = bundleType;
							list.Add(item);
						}
					}

					// Descriptions are matched by position as well as by name, so a category gets
					// one only when it sits at that index; a reordered or shorter response leaves
					// it without a description.
					if (list.Count > 0 && list[0].Name == "FreeMe ")
                    {
						list[0].BundleDescription = "Includes All-Net Data and Calls, Music and Video Streaming, WhatsApp Data, and SMSs " +
												  "WORKS ON All- NETWORK COVERAGE";
                    }

					if (list.Count > 1 && list[1].Name == "Social ")
					{
						list[1].BundleDescription = "Be online on your Facebook, Instagram, WhatsApp, Twitter, LinkedIn, Snapchat and more…";
					}

					if (list.Count > 2 && list[2].Name == "Data ")
					{
						list[2].BundleDescription = "Whether you need data for a Day, a Weekend, a Night or a full Month, choose from a range of data bundles that suite your need and pocket " +
													$"WORKS ON All- NETWORK COVERAGE";
					}

					if (list.Count > 3 && list[3].Name == "LIT ")
					{
						list[3].BundleDescription = "Stream to your hearts content with LIT Streaming Bundles " +
													$"WORKS ON All- NETWORK COVERAGE";
					}


					if (list.Count > 4 && list[4].Name == "Minutes")
					{
						list[4].BundleDescription = " Whether you need to make calls on Prirodex Mobile Only or on All-Network coverage, choose from a range of voice minutes suitable to use in your area" +
													"";
					}

					if (list.Count > 5 && list[5].Name == "On the Go Data ")
					{
						list[5].BundleDescription = "Works on Prirodex Network coverage only";
					}

					Prepaids = new ObservableCollection<PrepaidModel>(list);

					if (Prepaids.Any())
					{
						Prepaids.First().IsSelected = true;
						SelectedPrepaid = Prepaids.First();
					}
                }
                // Returning inside try still runs finally, which clears the loading state and the
                // busy flag.
                return;
			}
			catch (Exception)
			{
				// Any failure in the fetch or the list building shows a generic error, and its
				// callback resets navigation.
				ShowCustomMessage("Notification", " Sorry, We seem to have hit a technical error. Please try again", async () =>
				{
					await NavigationService.InitializeAsync();
				});
				IsBusy = false;
			}
			finally
			{
				CurrentState = StateSquid.State.None;
				IsBusy = false;
			}
		}

		async Task GotoTransferData(PaymentModel paymentModel)
		{
			await NavigationService.NavigateToAsync<PaymentViewModel>(paymentModel);
		}

		public ICommand BackCommand => new AsyncCommand(GotoTransferData);

		async Task GotoTransferData()
		{
			await NavigationService.InitializeAsync();
		}
	}
}
