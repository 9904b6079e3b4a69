/*
 * Builds the contact options menu and acts on the chosen entry. InitializeAsync fills
 * GetHelpMenuItems with three entries, then defers to the base implementation.
 * SelectGetHelpMenuItemCommand passes the tapped item to SelectItem, which either opens a browser
 * link or navigates to a page type carried by the item.
 */
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using IxteRia.Mobile.Helpers;
using IxteRia.Mobile.Models;
using IxteRia.Mobile.Models.Enums;
using IxteRia.Mobile.ViewModels.Base;
using Xamarin.Forms;
using IxteRia.Mobile.ViewModels.Tabs.GetHelp;

namespace IxteRia.Mobile.ViewModels
{
    public class TalkToUsViewModel : ViewModelBase
    {
        private ObservableCollection<GetHelpMenuItem> _getHelpMenuItems;

        public ObservableCollection<GetHelpMenuItem> GetHelpMenuItems
        {
            get => _getHelpMenuItems;
            set
            {
                // Raises PropertyChanged on every assignment, even with the same collection.
                _getHelpMenuItems = value;
                OnPropertyChanged(nameof(GetHelpMenuItems));
            }
        }

        public TalkToUsViewModel()
        {
        }

        public ICommand SelectGetHelpMenuItemCommand => new Command<GetHelpMenuItem>(async (item) =>
        {

            await SelectItem(item);
        });

        private async Task SelectItem(GetHelpMenuItem menuItem)
        {
            // A link takes precedence: an item with both a WebViewLink and a ViewModelType opens
            // the browser and returns without navigating. An item with neither does nothing.
            if (menuItem.WebViewLink.HasValue)
            {
                await Helper.OpenBrowser(menuItem.WebViewLink.Value.ToURLLink());
                return;
            }
            if (menuItem.ViewModelType != null)
            {
                // The item itself is passed as navigation data to the target page.
                await NavigationService.NavigateToAsync(menuItem.ViewModelType, menuItem);
            }
        }

        public override Task InitializeAsync(object navigationData)
        {
            // Rebuilt on every InitializeAsync: Email and Phone resolve through WebViewLink
            // values, SMS navigates to SMSUsViewModel.
            GetHelpMenuItems = new ObservableCollection<GetHelpMenuItem>
            {

                new GetHelpMenuItem
                {
                    ImageSource = "emailIcon.svg",
                    Title = "Email",
                    WebViewLink = WebViewLink.EmailUs

                },

                new GetHelpMenuItem
                {
                    ImageSource = "phoneIcon.svg",
                    Title = "Phone",
                    WebViewLink = WebViewLink.PhoneUs
                },

                new GetHelpMenuItem
                {
                    ImageSource = "sendsmsIcon.svg",
                    Title = "SMS",
                    ViewModelType=typeof(SMSUsViewModel)
                }

                                   

            };

            return base.InitializeAsync(navigationData);
        }
    }
}
