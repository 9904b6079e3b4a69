/*
 * Fills the dashboard tab's two bound lists when the page initializes: a set of advert image
 * addresses and the grid of prepaid tiles held in the Prepaids collection inherited from
 * BasePrepaidViewModel. Each tile pairs an icon file and a caption with a view model type. Nothing
 * is fetched, and every entry is fixed in code. Adverts stays null until InitializeAsync assigns
 * it.
 */
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Newtonsoft.Json;
using IxteRia.Mobile.Models;
using IxteRia.Mobile.Models.Order;
using IxteRia.Mobile.Models;
using IxteRia.Mobile.Services.MADServices;
using IxteRia.Mobile.Utils;
using IxteRia.Mobile.ViewModels.Base;
using IxteRia.Mobile.ViewModels.CommandCentre.Manage;
using IxteRia.Mobile.ViewModels.CommandCentre.TopUp;
using IxteRia.Mobile.ViewModels.Track.Orders;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace IxteRia.Mobile.ViewModels.Tabs
{
    public class DashboardViewModel : BasePrepaidViewModel
    {
        /// <summary>
        /// Backing store for Adverts. It stays null until InitializeAsync assigns a fresh
        /// collection.
        /// </summary>
        private ObservableCollection<string> _adverts;

        public ObservableCollection<string> Adverts
        {
            get
            {
                return _adverts;
            }
            set
            {
                // Replacing the whole collection needs the change raised below so bindings re-read
                // it. Items added to an existing collection are announced by ObservableCollection
                // itself.
                _adverts = value;
                OnPropertyChanged(nameof(Adverts));
            }
        }

        /// <summary>
        /// Does no setup. All content comes from InitializeAsync, so a view bound before
        /// initialization sees a null Adverts.
        /// </summary>
        public DashboardViewModel()
        {
        }

        /// <summary>
        /// Runs synchronously despite the async signature, because it awaits nothing, so the
        /// returned task is already complete. navigationData is ignored. Both collections are
        /// replaced rather than appended to, so calling it again still yields 4 adverts and 16
        /// tiles instead of doubling them.
        /// </summary>
        public override async Task InitializeAsync(object navigationData)
        {
            Adverts = new ObservableCollection<string>();

            // Four entries alternating between two images: the first and third addresses are the
            // same, and so are the second and fourth.
            Adverts.Add("https://i2.wp.com/www.digitalstreetsa.com/wp-content/uploads/2018/06/34064612_1695372967226426_902701258312253440_n.png?w=851&ssl=1");
            Adverts.Add("http://media.carrier.example/today/media/photologue/photos/revslider_generic-1.jpg");
            Adverts.Add("https://i2.wp.com/www.digitalstreetsa.com/wp-content/uploads/2018/06/34064612_1695372967226426_902701258312253440_n.png?w=851&ssl=1");
            Adverts.Add("http://media.carrier.example/today/media/photologue/photos/revslider_generic-1.jpg");

            // Prepaids is declared on the base class. Assigning a new collection here discards any
            // tiles from an earlier call.
            Prepaids = new ObservableCollection<Models.PrepaidModel>();

            // Unlike every later tile, this one sets no ViewModelType, so that property stays
            // null. It reuses the transfer-airtime icon.
            Prepaids.Add(new Models.PrepaidModel
            {
                Icon = "icon_manage_transfer_airtime.png",
                Name = "Dashboard",
                 
            });

            // The order of the Add calls is the order the tiles are held in, so moving these
            // blocks reorders the collection.
            Prepaids.Add(new Models.PrepaidModel
            {
                Icon = "icon_manage_transfer_airtime.png",
                Name = "Transfer Airtime",
                ViewModelType = typeof(TransferAirtimeViewModel)
            });

            Prepaids.Add(new Models.PrepaidModel
            {
                Icon = "icon_subscription_device_details.png",
                Name = "Transfer Data Bundles",
                ViewModelType = typeof(TransferDataBundlesViewModel1)
            });

            Prepaids.Add(new Models.PrepaidModel
            {
                Icon = "icon_manage_log_issue.png",
                Name = "Minutes",
                ViewModelType = typeof(MinutesBundlesViewModel)

            });

            Prepaids.Add(new Models.PrepaidModel
            {
                Icon = "icon_manage_puk.png",
                Name = "View PUK",
                ViewModelType = typeof(ViewPUKViewModel)
            });

            Prepaids.Add(new Models.PrepaidModel
            {
                Icon = "icon_manage_move_line.png",
                Name = "Lets Help You Move",
                ViewModelType = typeof(LetsHelpYouMoveViewModel1)
            });

            Prepaids.Add(new Models.PrepaidModel
            {
                Icon = "icon_manage_protect_number.png",
                Name = "Protect Your Mobile Number",
                ViewModelType = typeof(ProtectYourNumberViewModel)
            });

            Prepaids.Add(new Models.PrepaidModel
            {
                Icon = "icon_oob.png",
                Name = "Out Of Bundle Redirect Settings",
                ViewModelType = typeof(OutOfBundlesRedirectViewModel)
            });

            // From here to the end, every tile shares the international roaming icon file and
            // differs only by caption and ViewModelType.
            Prepaids.Add(new Models.PrepaidModel
            {
                Icon = "icon_manage_int_roaming.png",
                Name = "International Roaming",
                ViewModelType = typeof(InternationalRoamingViewModel)
            });

            Prepaids.Add(new Models.PrepaidModel
            {
                Icon = "icon_manage_int_roaming.png",
                Name = "Blacklist Device / SIM",
                ViewModelType = typeof(BlacklistDeviceSimViewModel)
            });

            Prepaids.Add(new Models.PrepaidModel
            {
                Icon = "icon_manage_int_roaming.png",
                Name = "Airtime Bundles",
                ViewModelType = typeof(AirtimeBundlesViewModel)
            });

            Prepaids.Add(new Models.PrepaidModel
            {
                Icon = "icon_manage_int_roaming.png",
                Name = "Data Bundles",
                ViewModelType = typeof(DataBundlesViewModel)
            });

            Prepaids.Add(new Models.PrepaidModel
            {
                Icon = "icon_manage_int_roaming.png",
                Name = "FreeMe Bundles",
                ViewModelType = typeof(FreeMeBundlesViewModel)
            });

            Prepaids.Add(new Models.PrepaidModel
            {
                Icon = "icon_manage_int_roaming.png",
                Name = "LIT Bundles",
                ViewModelType = typeof(LITBundlesViewModel)
            });

            Prepaids.Add(new Models.PrepaidModel
            {
                Icon = "icon_manage_int_roaming.png",
                Name = "On the Go Bundles",
                ViewModelType = typeof(OnTheGoDataBundlesViewModel)
            });

            Prepaids.Add(new Models.PrepaidModel
            {
                Icon = "icon_manage_int_roaming.png",
                Name = "SMS / MMS Bundles",
                ViewModelType = typeof(SMSMMSBundlesViewModel)
            });

        }

    }
}
