/*
 * Loads the subscriber's current international roaming setting and offers the two changes allowed
 * from it. InitializeAsync fetches the product configuration for the stored MSISDN and scans every
 * assigned attribute for Roaming_options. It maps that text to a Status label and a two-entry
 * option list, then copies the list into MainList and preselects its first entry.
 * ChangeAmountsCommand updates SelectedBundle on a tap. NextCommand copies the selection into a
 * new PrepaidModel and navigates to RoamingChangeStatusViewModel only while IsChecked is true. Any
 * failure during loading shows an error message whose dismissal resets navigation.
 */
using StateSquid = Xamarin.Forms.StateSquid;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using IxteRia.Mobile.Models.MADModels.Responses;
using IxteRia.Mobile.Helpers;
using IxteRia.Mobile.MADManagers;
using IxteRia.Mobile.Models;
using MvvmHelpers;
using IxteRia.Mobile.ViewModels.Base;
using Xamarin.Forms;
using System.Linq;
using System;
using IxteRia.Mobile.Models.MADModels.Requests;
using IxteRia.Mobile.Models.MADModels.Responses;
using IxteRia.Mobile.Models;
using System.Threading.Tasks;
using Xamarin.Forms;
using Message = IxteRia.Mobile.Models.Shoppy.Message;

namespace IxteRia.Mobile.ViewModels
{
    /// <summary>
    /// The roaming status view model.
    /// </summary>
    public class RoamingStatusViewModel : BasePrepaidViewModel
    {
        /// <summary>
        /// Gets or sets the roaming list.
        /// </summary>
        /// <value>The roaming list.</value>
        public ObservableCollection<PrepaidModel> RoamingList { get; set; }
        /// <summary>
        /// Injected in the constructor; it is the only data source and is called once per
        /// InitializeAsync.
        /// </summary>
        private readonly IProductsManager _productsManager;
        /// <summary>
        /// Raw Roaming_options text from the response; it decides which option list and Status
        /// label InitializeAsync builds.
        /// </summary>
        private string roamingStatus;
        private string _status;
        private bool isChecked;
        private PrepaidModel _selectedBundle;
        private PrepaidModel _selectedItem;
        private ObservableRangeCollection<PrepaidModel> _mainList;
        /// <summary>
        /// The RoamingInternationalStatus setter raises no change notification, so the last
        /// response is kept for code only, not for bindings.
        /// </summary>
        private GetProductConfigurationResponse _roamingInternationalStatus;

        public string RoamingStatus
        {
            get { return roamingStatus; }
            set { SetProperty(ref roamingStatus, value); }
        }

        public string Status
        {
            get { return _status; }
            set { SetProperty(ref _status, value); }
        }
        public bool IsChecked
        {
           get { return isChecked; }
            set
            {
                // The Color switch runs only when the value differs from the stored one: #1481BF
                // when true, #ADADAD when false.
                if (isChecked != value)
                {
                    isChecked = value;
                    if (IsChecked == true)
                    {
                        Color = Xamarin.Forms.Color.FromHex("#1481BF");
                    }
                    else
                    {
                        Color = Xamarin.Forms.Color.FromHex("#ADADAD");
                    }
                }
                SetProperty(ref isChecked, value);
            }
        }
        Xamarin.Forms.Color color;
        public Xamarin.Forms.Color Color
        {
            get { return color; }
            set { SetProperty(ref color, value); }
        }

        public PrepaidModel SelectedBundle
        {
            get { return _selectedBundle; }
            set { SetProperty(ref _selectedBundle, value); }
        }
        public PrepaidModel SelectedItem
        {
            get { return _selectedItem; }
            set { SetProperty(ref _selectedItem, value); }
        }

        public ObservableRangeCollection<PrepaidModel> MainList
        {
            get { return _mainList; }
            set
            {
                // Raises PropertyChanged on every assignment, with no equality check, so
                // reassigning the same list still refreshes bindings.
                _mainList = value;
                OnPropertyChanged(nameof(MainList));
            }
        }
        public GetProductConfigurationResponse RoamingInternationalStatus
        {
            get => _roamingInternationalStatus;
            set { _roamingInternationalStatus = value; }
        }
        public RoamingStatusViewModel(IProductsManager productsManager)
        {
            _productsManager = productsManager;
            Title = "Roaming";
        }

        public ICommand ChangeAmountsCommand => new Command<PrepaidModel>((selectedBundle) =>
        {
            // Clearing to null first makes the next assignment a change even when the tapped item
            // is already the selected one.
            SelectedBundle = null;
            SelectedBundle = selectedBundle;
            // An item without a Name still becomes SelectedBundle but skips this block.
            if (selectedBundle?.Name != null)
            {
                

                SelectedBundle.Reference = selectedBundle.Reference;
                SelectedBundle.Action = selectedBundle.Action;
                selectedBundle.Name = selectedBundle.Name;
                selectedBundle.Value = selectedBundle.Value;
            }
        });
        public ICommand PrirodexWebCommand => new Command(async () =>
        {
            await Helper.OpenBrowser("http://bit.ly/Int_Roam_Ts_Cs");
        });
        public ICommand NextCommand => new Command(async () =>
        {
            // Copies the four fields the next page needs into a fresh model. SelectedBundle must
            // be non-null here, which a successful InitializeAsync ensures by selecting the first
            // list entry.
            var obj = new PrepaidModel();
            obj.Reference = SelectedBundle.Reference;
            obj.Action = SelectedBundle.Action;
            obj.Name = SelectedBundle.Name;
            obj.Value = SelectedBundle.Value;
            await GotoTransferData(obj);
        });
        async Task GotoTransferData(PrepaidModel prepaidModel)
        {
            // Navigation happens only while IsChecked is true; otherwise the command does nothing
            // and shows nothing.
            if (isChecked != false)
            {
                await NavigationService.NavigateToAsync<RoamingChangeStatusViewModel>(prepaidModel);
            }
        }
        public override async Task InitializeAsync(object navigationData)
        {
            try
            {
                CurrentState = StateSquid.State.Loading;
                IsBusy = true;
                var MSISDN = SettingsManager.GetMSISDN();
                // The class name is passed as the caller tag.
                var response = await _productsManager.GetRoamingStatusProductsAsync(MSISDN, nameof(RoamingStatusViewModel));
                Console.WriteLine(response);
                RoamingInternationalStatus = response;

                    if (RoamingInternationalStatus != null)
                    {
                        var query = new List<GetProductConfigurationResponse.AssignedAttributeList>();
                        // Every attribute of every payload item is visited; if several are named
                        // Roaming_options, the last one read sets RoamingStatus.
                        foreach (var item in RoamingInternationalStatus.payload)
                        {
                            foreach (var assignedAttributeList in item.AssignedAttributeList)
                            {
                                query.Add(new GetProductConfigurationResponse.AssignedAttributeList
                                {
                                    Name = assignedAttributeList.Name,
                                    CatalogAttributeId = assignedAttributeList.CatalogAttributeId,
                                    Value = assignedAttributeList.Value
                                });

                                if (assignedAttributeList.Name == "Roaming_options")
                                {
                                    RoamingStatus = assignedAttributeList.Value;
                                }
                            }
                        }
                    IsBusy = false;

                    }
                    // Matches are exact and case-sensitive, and the third one expects a trailing
                    // space after Full roaming. A null response or any other value leaves
                    // RoamingList as it was, which is null on a first load.
                    if (RoamingStatus == "No roaming")
                    {
                        Status = "Not Active";
                        // In each list the first entry is preselected and the second hides its
                        // separator. Activate entries carry the target option in Value with Action
                        // Add. Deactivate entries carry the currently active option with Action
                        // Remove, e.g. status SMS only yields Value SMS_only with Remove.
                        RoamingList = new ObservableCollection<PrepaidModel>
                {
                  
                    new PrepaidModel{Name ="Activate Full Roaming (Data,Voice and SMS)", Value ="Full_roaming",Reference ="You are about to update your International Roaming Status to Full Roaming. Are you sure?",Action="Add",IsSelected =true},
                    new PrepaidModel{Name ="Activate SMS Only Roaming", Value ="SMS_only",Reference ="You are about to update your International Roaming Status to SMS Only. Are you sure?" ,Action="Add",ShowLine=false},
                };
                    }
                    else if (RoamingStatus == "SMS only")
                    {
                        Status = "Active (SMS only)";
                        RoamingList = new ObservableCollection<PrepaidModel>
                {
                    new PrepaidModel{Name ="Activate Full Roaming (Data,Voice and SMS)", Value ="Full_roaming",Reference ="You are about to update your International Roaming Status to Full Roaming. Are you sure?",Action="Add",IsSelected =true},
                  new PrepaidModel{Name ="Deactivate Roaming", Value ="SMS_only",Reference ="You are about to deactivate your International Roaming Status. Are you sure?",Action="Remove",ShowLine=false },
                };
                    }
                    else if (RoamingStatus == "Full roaming ")
                    {
                        Status = "Active (Full Roaming)";
                        RoamingList = new ObservableCollection<PrepaidModel>
                {
                    new PrepaidModel{Name ="Activate SMS Only Roaming", Value ="SMS_only",Reference ="You are about to update your International Roaming Status to SMS Only. Are you sure?",Action="Add",IsSelected =true},
                    new PrepaidModel{Name ="Deactivate Roaming", Value ="Full_roaming",Reference ="You are about to deactivate your International Roaming Status. Are you sure?",Action="Remove",ShowLine =false}
                };
                    }


                // If RoamingList is still null, the ObservableRangeCollection constructor throws
                // ArgumentNullException and the catch below shows the error message.
                ObservableCollection<PrepaidModel> filtered = RoamingList;
                MainList = new ObservableRangeCollection<PrepaidModel>(filtered);
                var firstAddon = MainList.FirstOrDefault();
                // Marks the first entry selected again and makes it SelectedBundle, so NextCommand
                // has a value without any tap.
                firstAddon.IsSelected = true;
                SelectedBundle = firstAddon;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);

                // Dismissing the message resets navigation through
                // NavigationService.InitializeAsync; the exception text itself is only written to
                // the console.
                ShowCustomMessage("Notification", 
                        $" Sorry, We seem to have hit a technical error. Please try again",
                        async () =>
                        {
                            await NavigationService.InitializeAsync();
                        });
                IsBusy = false;
            }
            finally
            {
                // Runs on success and failure alike, so the loading state and busy flag are always
                // cleared when this method ends.
                CurrentState = StateSquid.State.None;
                IsBusy = false;
            }
        }

        private void GetRoaming()
        {
        }
    }
}
