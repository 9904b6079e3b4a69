/*
 * Supplies fixed promotion content for a page: a list of four banner image addresses and a list of
 * three PrepaidModel entries with icon, title and subtitle. Both lists are filled once in the
 * constructor. Every property raises change notification through SetProperty, so replacing a whole
 * collection updates bindings, while the entries themselves sit in ObservableCollections.
 */
using System.Collections.ObjectModel;
using IxteRia.Mobile.Helpers;
using IxteRia.Mobile.Models;
using IxteRia.Mobile.Models.Enums;
using IxteRia.Mobile.ViewModels.Base;
using Xamarin.Forms;

namespace IxteRia.Mobile.ViewModels
{
    class PromotionsViewModel : BasePrepaidViewModel
    {
        /// <summary>
        /// Backing fields for the three bindable properties below; the two collections are assigned
        /// in the constructor and Position starts at zero.
        /// </summary>
        private int _position;
        private ObservableCollection<string> _promotions;
        private ObservableCollection<PrepaidModel> _detailedPromotion;

        public int Position
        {
            get
            {
                return _position;
            }
            set
            {
                SetProperty(ref _position, value);
            }
        }

        public ObservableCollection<string> Promotions
        {
            get
            {
                return _promotions;
            }
            set
            {
                SetProperty(ref _promotions, value);
            }
        }

        public ObservableCollection<PrepaidModel> DetailedPromotion
        {
            get
            {
                return _detailedPromotion;
            }

            set
            {
                SetProperty(ref _detailedPromotion, value);

            }
        }
        public PromotionsViewModel()
        {


                // The strings are remote image addresses held as plain text; nothing here loads or
                // checks them.
                Promotions = new ObservableCollection<string> {
                "http://media.example/today/media/photologue/photos/revolution-slider_v04.png",
                "http://media.example/today/media/photologue/photos/y9-prime-banner-blue.png",
                "http://media.example/today/media/photologue/photos/home-page-banner-phase-2_vZV7YoI.jpg",
                "http://media.example/today/media/photologue/photos/t4_migration.jpg"
          
            };

            // Assigned first and then filled with Add, so the entries keep the order promo1,
            // promo2, promo3.
            DetailedPromotion =new ObservableCollection<PrepaidModel>();

            DetailedPromotion.Add(new PrepaidModel()
            {
                Icon = "promo1.jpg",
                Title = "The Big Deal 1",
                Subtitle = "Home entertainment that's bigger than big."
            });
            // Subtitle holds several offer lines as one comma-separated string; nothing here
            // splits it.
            DetailedPromotion.Add(new PrepaidModel()
            {
                Icon = "promo2.jpg",
                Title = "August Big Deal",
                Subtitle = "20GB Anytime data ,20GB Night Surfer data,3 month’s Netflix subscription,Add a LIT_TV Box for R50 PM,Includes Huawei B525 router,Includes installation"
            });
            DetailedPromotion.Add(new PrepaidModel()
            {
                Icon = "promo3.jpg",
                Title = "August Big Deal",
                Subtitle = "Huawei B525 LTE/LTE-A WiFi Router,Platform: Download speed up to 300Mbps and upload speed up to 50mbps"
            });
            
           

        }
    }
}
