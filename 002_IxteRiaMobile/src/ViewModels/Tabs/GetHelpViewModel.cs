/*
 * Drives the help tab's menu. InitializeAsync builds five fixed entries and the command the view
 * invokes with a tapped entry. An entry with a WebViewLink opens its converted address through
 * Helper.OpenBrowser. An entry with only a ViewModelType is navigated to, with the entry itself
 * passed as navigation data. GotoSelectedMenuItemCommand is null until InitializeAsync runs, so
 * initialization must happen before the menu can act.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmHelpers;
using IxteRia.Mobile.Extensions;
using IxteRia.Mobile.Helpers;
using IxteRia.Mobile.Models;
using IxteRia.Mobile.Utils;
using IxteRia.Mobile.ViewModels.Base;

namespace IxteRia.Mobile.ViewModels.Tabs
{
    public class GetHelpViewModel : ViewModelBase
    {
        private ObservableCollection<GetHelpMenuItem> _getHelpMenuItems;
        private GetHelpMenuItem _selectedMenuItem;
        private ICommand _gotoSelectedMenuItemCommand;

        public ObservableCollection<GetHelpMenuItem> GetHelpMenuItems
        {
            get { return _getHelpMenuItems; }
            set { SetProperty(ref _getHelpMenuItems, value); }
        }

        /// <summary>
        /// This property is only stored and announced. SelectItem works from the command parameter,
        /// not from this property.
        /// </summary>
        public GetHelpMenuItem SelectedMenuItem
        {
            get { return _selectedMenuItem; }
            set { SetProperty(ref _selectedMenuItem, value); }
        }

        public GetHelpViewModel()
        {

        }

        public ICommand GotoSelectedMenuItemCommand { get => _gotoSelectedMenuItemCommand; set => SetProperty(ref _gotoSelectedMenuItemCommand, value); }

        /// <summary>
        /// A link takes precedence: an entry with both a WebViewLink and a ViewModelType opens the
        /// browser and never navigates. An entry with neither is ignored.
        /// </summary>
        private async void SelectItem(GetHelpMenuItem menuItem)
        {
            if (menuItem.WebViewLink.HasValue)
            {
                await Helper.OpenBrowser(WebViewLinkExtension.ToURLLink(menuItem.WebViewLink.Value));
            }
            else if (menuItem.ViewModelType != null)
            {
                await NavigationService.NavigateToAsync(menuItem.ViewModelType, menuItem);
            }
        }

        /// <summary>
        /// Builds a fresh AsyncCommand wrapping GotoTransferData on each read of the property.
        /// </summary>
        public ICommand BackCommand => new AsyncCommand(GotoTransferData);

        private async Task GotoTransferData()
        {
            await NavigationService.InitializeAsync();
        }

        public override Task InitializeAsync(object navigationData)
        {
            // Created here rather than in the constructor, so the command is null before
            // initialization. Command<T> hands the binding's parameter to SelectItem.
            GotoSelectedMenuItemCommand = new Xamarin.Forms.Command<GetHelpMenuItem>(SelectItem);

            // The first three entries set only a WebViewLink and the last two only a
            // ViewModelType, so each entry takes exactly one branch in SelectItem.
            var getHelpMenu = new List<GetHelpMenuItem>()
            {
                new GetHelpMenuItem()
                {
                    ImageSource = "troubleShoot.png",
                    Title = "Troubleshoot",
                    WebViewLink = Models.Enums.WebViewLink.Troubleshoot
                },
                new GetHelpMenuItem()
                {
                    ImageSource = "checkCoverageIcon.png",
                    Title = "Check Coverage",
                    WebViewLink = Models.Enums.WebViewLink.CheckCoverage
                },
                new GetHelpMenuItem()
                {
                    ImageSource = "findStoreIcon.png",
                    Title = "Find A Store",
                    WebViewLink = Models.Enums.WebViewLink.FindAStore
                },
                new GetHelpMenuItem()
                {
                    ImageSource = "talkToUsIcon.png",
                    Title = "Talk To Us",
                    ViewModelType = typeof(TalkToUsViewModel)
                },
                new GetHelpMenuItem()
                {
                    ImageSource = "roamingStatusIcon.png",
                    Title = "Roaming Status",
                    ViewModelType = typeof(RoamingStatusViewModel)
                }
            };

            // Assigned as one new collection, so the view gets a single change notice rather than
            // one per item.
            GetHelpMenuItems = new ObservableCollection<GetHelpMenuItem>(getHelpMenu);

            return base.InitializeAsync(navigationData);
        }
    }
}
