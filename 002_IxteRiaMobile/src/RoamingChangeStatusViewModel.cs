/*
 * Sends a prepaid roaming status change and routes the user by the result. InitializeAsync takes
 * the PrepaidModel passed in during navigation and copies its Reference into SelectedStatus.
 * SuccessCommand then calls the products manager with the stored MSISDN and the model's Value and
 * Action. The response selects one of three outcomes: the not-eligible page, the success page, or
 * an error dialog that restarts navigation. BackCommand restarts navigation directly. The loading
 * state and IsBusy are set before the call and cleared on the not-eligible, error and exception
 * paths.
 */
using System;
using System.Windows.Input;
using System.Threading.Tasks;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Essentials;


using IxteRia.Mobile.Services.Navigation;
using IxteRia.Mobile;
using IxteRia.Mobile.Utils;
using IxteRia.Mobile.Controls;
using IxteRia.Mobile.MADManagers;
using IxteRia.Mobile.ViewModels;
using IxteRia.Mobile.ViewModels.Base;
using IxteRia.Mobile.Models;
using Acr.UserDialogs;
using IxteRia.Mobile.Models.MADModels.Requests;
using IxteRia.Mobile.Models;
using IxteRia.Mobile.Models.MADModels.Responses;

namespace IxteRia.Mobile
{
    public class RoamingChangeStatusViewModel : BasePrepaidViewModel
    {
        #region CTOR

        private readonly IProductsManager _productsManager;
        public RoamingChangeStatusViewModel(IProductsManager productsManager)
        {
            _productsManager = productsManager;
            PrepaidModel = prepaidModel;
        }
        #endregion
        #region BINDABLE PROPERTIES
        private IxteRia.Mobile.Models.PrepaidModel prepaidModel;
        public IxteRia.Mobile.Models.PrepaidModel PrepaidModel
        {
            get
            { return prepaidModel; }
            set
            {
                prepaidModel = value;
                // The notification is raised on every assignment, even when the value is
                // unchanged, unlike the SetProperty path used by SelectedStatus.
                OnPropertyChanged(nameof(PrepaidModel));
            }
        }

        private string _selectedStatus;

        public string SelectedStatus
        {
            get
            { return _selectedStatus; }
            set
            {
                SetProperty(ref _selectedStatus, value);
            }
        }

        private InternationalRoamingResponse _internationalRoamingResponse;
        /// <summary>
        /// The setter raises no change notification, so bindings to this property do not refresh
        /// when it is assigned.
        /// </summary>
        public InternationalRoamingResponse InternationalRoamingResponse
        {
            get
            { return _internationalRoamingResponse; }
            set
            {
                _internationalRoamingResponse = value;

            }
        }

        #endregion
        #region COMMANDS
        /// <summary>
        /// Each read of these properties builds a new AsyncCommand around its method.
        /// </summary>
        public ICommand BackCommand => new AsyncCommand(GotoTransferData);
        public ICommand SuccessCommand => new AsyncCommand(ChangeRoamingStatus);

        #endregion

        #region  TASKS

        async Task ChangeRoamingStatus()
        {
            try
            {
                CurrentState = Xamarin.Forms.StateSquid.State.Loading;
                IsBusy = true;


                var response = await _productsManager.InternationalRoamingAsync(SettingsManager.GetMSISDN(), PrepaidModel.Value, PrepaidModel.Action, nameof(RoamingChangeStatusViewModel));
                Console.WriteLine(response);

                // This test runs first, so a response matching both branches lands here. For
                // example, resultCode 1 with message code api-pwsrr-000 goes to the not-eligible
                // page. The null check comes first and short-circuits the member reads.
                if(response == null || response.resultMessageCode.ToLower().Contains("api-pwsrr-003") || response.resultCode == 1 || response.resultCode == -1)
				{
                    CurrentState = Xamarin.Forms.StateSquid.State.None;
                    IsBusy = false;
                    await NavigationService.NavigateToAsync<RoamingNotEligibleViewModel>();
                }
                else if (response.resultCode == 0 || response.resultMessageCode.ToLower().Contains("api-pwsrr-000") || response.resultMessageCode.ToLower().Contains("api-pwsrr-005") || response.resultMessageCode.ToLower().Contains("api-pwsrr-008"))
				{
                    await NavigationService.NavigateToAsync<RoamingStatusSuccessViewModel>();
                }
                else
                {
                    CurrentState = Xamarin.Forms.StateSquid.State.None;
                    // Any other response shows the error dialog, whose callback reinitializes
                    // navigation.
                    ShowCustomMessage("Notification", " Sorry, We seem to have hit a technical error. Please try again", async () => {

                    await NavigationService.InitializeAsync();
                    });
                }
                IsBusy = false;

            }
            catch (Exception ex)
            {
                // Exceptions from the call or from reading the response land here and get the same
                // dialog as an unrecognized response.
                Console.WriteLine("Error Message" + ex?.ToString());
                CurrentState = Xamarin.Forms.StateSquid.State.None;
                IsBusy = false;

                ShowCustomMessage("Notification", " Sorry, We seem to have hit a technical error. Please try again", async () => {

                await NavigationService.InitializeAsync();
                });
                IsBusy = false;
            }
        }

        async Task GotoTransferData()
        {
            await NavigationService.InitializeAsync();
        }
        #endregion
        #region LIFECYCLE



        public override async Task InitializeAsync(object navigationData)
        {

            var prepaidModel = navigationData as IxteRia.Mobile.Models.PrepaidModel;
            if (prepaidModel != null)
            {
                PrepaidModel = prepaidModel;
            }
            // Reference is read from the current PrepaidModel, so one must have been passed in now
            // or set by an earlier call.
            SelectedStatus = PrepaidModel.Reference;
        }
        #endregion
    }
}
