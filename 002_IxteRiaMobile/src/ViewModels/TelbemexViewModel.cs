/*
 * Loads offer groups for the current number from a web endpoint and lets the user pick a group and
 * then a product. It then posts the chosen product key with the session id to a provisioning
 * endpoint and moves on to an OTP screen. InitializeAsync calls PostTelbemex, which fills Root,
 * TelbeMex, ProductList and Products and preselects the first group through ChangeAmountsCommand.
 * That command rebuilds Products from the chosen group and selects its first entry, which sets the
 * SelectedBundle that PostProvission sends. Missing or empty offer data navigates to an
 * empty-offers screen. Exceptions show a timeout message whose dismissal resets navigation.
 */
using Product = IxteRia.Mobile.Models.Product;
using StateSquid = Xamarin.Forms.StateSquid;
using MvvmHelpers;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Input;
using IxteRia.Mobile.Managers.Settings;
using IxteRia.Mobile.MADManagers;
using IxteRia.Mobile.Models;
using IxteRia.Mobile.ViewModels.Base;
using IxteRia.Mobile.ViewModels.CommandCentre.TopUp.Base;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;
using IxteRia.Mobile.Models.MADModels.Responses;
using Microsoft.AppCenter.Analytics;

namespace IxteRia.Mobile.ViewModels
{
    public class TelbemexViewModel : BaseTopupViewModel
    {
        readonly ISettingsManager _settingsManager;
        readonly IProductsManager _productsManager;
        /// <summary>
        /// Holds the offer groups. Each group keeps the Products list it had in the deals response.
        /// </summary>
        private ObservableRangeCollection<ProductList> _ProductList;
        private ObservableRangeCollection<TelbeMex> _ProductLis;
        /// <summary>
        /// Holds the products shown for the chosen group. Right after loading it briefly holds
        /// every group's products, until ChangeAmountsCommand replaces it.
        /// </summary>
        private ObservableRangeCollection<Product> _Products;
        private string _number;
        /// <summary>
        /// The product whose Key PostProvission sends. ChangeAmountsCommand and
        /// ChangeSelectedCommand both set it.
        /// </summary>
        private Product _selectedBundle;
        private ProductList _selectedBundleType;
        /// <summary>
        /// Backs SelectedTelbemex. ChangeSelectedCommand writes SelectedBundle, not this field.
        /// </summary>
        private Product _selectedTelbemex;
        /// <summary>
        /// Holds the session id that BuyCommand copies into the payment reference and
        /// PostProvission posts.
        /// </summary>
        private TelbeMex _telbeMex;
        private Root _root;

        /// <summary>
        /// Plain auto-properties, so assigning them raises no change notification.
        /// </summary>
        public ObservableCollection<PrepaidModel> BundleTypes { get; set; }
        public ObservableCollection<PrepaidModel> Bundles { get; set; }
        public ObservableCollection<PrepaidModel> PaymentMethods { get; set; }

        /// <summary>
        /// These setters raise the change notification directly, so assigning a new collection with
        /// the same items still updates the view; PostTelbemex relies on this after preselecting a
        /// group.
        /// </summary>
        public ObservableRangeCollection<ProductList> ProductList
        {
            get { return _ProductList; }
            set
            {
                _ProductList = value;
                OnPropertyChanged("ProductList");
            }
        }
        public ObservableRangeCollection<TelbeMex> ProductLis
        {
            get { return _ProductLis; }
            set
            {
                _ProductLis = value;
                OnPropertyChanged("ProductLis");
            }
        }
        public ObservableRangeCollection<Product> Products
        {
            get { return _Products; }
            set
            {
                _Products = value;
                OnPropertyChanged("Products");
            }
        }
        public string Number
        {
            get { return _number; }
            set
            {
                SetProperty(ref _number, value);
            }
        }
        public Product SelectedBundle
        {
            get { return _selectedBundle; }
            set
            {
                SetProperty(ref _selectedBundle, value);
            }
        }
        public ProductList SelectedBundleType
        {
            get { return _selectedBundleType; }
            set
            {
                SetProperty(ref _selectedBundleType, value);
            }
        }
        public Product SelectedTelbemex
        {
            get { return _selectedTelbemex; }
            set
            {
                SetProperty(ref _selectedTelbemex, value);
            }
        }
        public TelbeMex TelbeMex
        {
            get { return _telbeMex; }
            set
            {
                SetProperty(ref _telbeMex, value);
            }
        }

        public Root Root
        {
            get { return _root; }
            set
            {
                SetProperty(ref _root, value);
            }
        }

        /// <summary>
        /// Button background. The constructor sets it to blue, a buy swaps it to white, and a
        /// failed provision swaps it back.
        /// </summary>
        private Xamarin.Forms.Color _color;
        public Xamarin.Forms.Color Color
        {
            get
            {
                return _color;
            }
            set
            {
                SetProperty(ref _color, value);
            }
        }

        private Xamarin.Forms.Color _colorText;
        public Xamarin.Forms.Color ColorText
        {
            get
            {
                return _colorText;
            }
            set
            {
                SetProperty(ref _colorText, value);
            }
        }


        public TelbemexViewModel(ISettingsManager settingsManager, IProductsManager productsManager)
        {
            // These assign the backing fields to themselves, so both stay null until the deals
            // response arrives; until then PostProvission fails on TelbeMex.sessionid and shows its
            // message.
            Root = _root;
            TelbeMex = _telbeMex;
            _settingsManager = settingsManager;
            _productsManager = productsManager;
            Title = "Mo'Nice";
            // Starts as an empty group rather than null, so BuyCommand's null check passes even
            // before offers load. In that case the model's BundleType is null.
            SelectedBundleType = new ProductList();
            Color = Xamarin.Forms.Color.FromHex("#0083C2");
            ColorText = Xamarin.Forms.Color.FromHex("#FFFFFF");
        }


        public ICommand ChangeAmountsCommand => new Xamarin.Forms.Command<ProductList>((ProductList selectedBundleType) =>
        {
            // Cleared first so a product from the previously chosen group is never kept.
            SelectedBundle = null;
            SelectedBundleType = selectedBundleType;

            // A null group, or one without a group name, replaces both lists with the placeholders
            // from CreateEmptyList.
            if (selectedBundleType?.ProductGroup != null)
            {
                List<Product> bundlesList = new List<Product>();

                foreach (var item in selectedBundleType.Products)
                {
                    // Copies only Key and Productt. For a group holding products A and B, Products
                    // becomes copies of A and B, the first is flagged IsSelected, and
                    // SelectedBundle becomes the copy of A.
                    bundlesList.Add(new Product
                    {
                        Key = item.Key,
                        Productt = item.Productt,
                    });
                }

                if (bundlesList.Any())
                {
                    bundlesList.First().IsSelected = true;
                    Products = new ObservableRangeCollection<Product>(bundlesList);

                    if (Products.Any())
                    {
                        SelectedBundle = Products[0];
                        return;
                    }

                    SelectedBundle = null;
                }
                else
                {
                    // A group that has a name but no products shows the placeholder bundle entry
                    // instead of an empty list, and the other groups stay listed.
                    Products = new ObservableRangeCollection<Product>(new List<Product>
                    {
                        new Product
                        {
                            // The placeholder has no Key, and SelectedBundle stays null from the
                            // clearing above. A buy on this group therefore ends in
                            // PostProvission's catch.
                            Productt = "No Bundles available",
                            IsTab = false,
                            IsPressed = true,
                        }
                    });
                }
            }
            else
            {
                CreateEmptyList();
            }
        });
        public ICommand ChangeSelectedCommand => new Xamarin.Forms.Command<Product>(async (Product selectedTelbemex) =>
        {
            // Sets the product that will be provisioned. The IsSelected flags on the products are
            // not changed here.
            SelectedBundle = selectedTelbemex;
        });

        /// <summary>
        /// Only SelectedBundleType is checked here; PostProvission also reads TelbeMex and
        /// SelectedBundle, and any exception from those lands in its catch and shows the timeout
        /// message.
        /// </summary>
        public ICommand BuyCommand => new Xamarin.Forms.Command(async () =>
        {
            // Swaps the button colours for the pressed look. Only PostProvission's failure path
            // restores them.
            Color = Xamarin.Forms.Color.FromHex("#FFFFFF");
            ColorText = Xamarin.Forms.Color.FromHex("#0083C2");

            if (SelectedBundleType != null)
            {
                PaymentModel paymentModel = new PaymentModel();
                paymentModel.BundleType = SelectedBundleType.ProductGroup;
                // Null when the deals response has not set TelbeMex. The OTP screen receives this
                // model as its navigation data.
                paymentModel.Reference = TelbeMex?.sessionid;
                await PostProvission(paymentModel);
            }
            else
            {
                DialogService.ShowToast("Please Select Your Bundle Types/Bundle!", 5000);
            }
            // Tracked after either branch, including the toast branch.
            Analytics.TrackEvent("Telbemex Buy");
        });
        private async Task GotoTelbemexPayment(PaymentModel paymentModel)
        {
            // Passes the model as navigation data, which PaymentViewModel.InitializeAsync accepts
            // as its PaymentModel.
            await NavigationService.NavigateToAsync<PaymentViewModel>(paymentModel);
        }
        private async Task PostTelbemex()
        {
            try
            {
                CurrentState = StateSquid.State.Loading;
                IsBusy = true;
                // The number is appended as the last path segment of the deals request.
                Number = SettingsManager.GetMSISDN();

                HttpClient client = new HttpClient();

                HttpResponseMessage response = await client.GetAsync("https://rica.operator.example/workflow/telbemex/deals/" + Number);
                // A non-success status throws here and reaches the catch, which shows the timeout
                // message.
                response.EnsureSuccessStatusCode();
                string result = await response.Content.ReadAsStringAsync();

                // A fresh model is built below from four fields of this response, so only those
                // fields end up in Root and TelbeMex.
                IxteRia.Mobile.Models.Root telbemex = JsonConvert.DeserializeObject<IxteRia.Mobile.Models.Root>(result);

                // A response without a TelbeMex section goes straight to the empty-offers screen.
                if (telbemex.TelbeMex != null)
                {
                    var root = new Root()
                    {
                        TelbeMex = new TelbeMex()
                        {
                            sessionid = telbemex.TelbeMex.sessionid,
                            msisdn = telbemex.TelbeMex.msisdn,
                            uid = telbemex.TelbeMex.uid,
                            response_msg = telbemex.TelbeMex.response_msg,
                        }   
                    };
                    Root = root;
                    TelbeMex = root.TelbeMex;
                    // Read from the deserialized response, since the new Root built above carries
                    // no product list.
                    List<ProductList> productList = telbemex.TelbeMex.ProductList;

                    // Reset to empty before filling, so lists from an earlier load do not survive,
                    // and the count check below sees an empty collection when nothing is added.
                    Products = new ObservableRangeCollection<Product>();
                    ProductList = new ObservableRangeCollection<ProductList>();

                    if (productList != null)
                    {
                        if (productList.Any())
                        {
                            List<ProductList> proList = new List<ProductList>();
                            List<Product> prod = new List<Product>();

                            // proList keeps one entry per group with that group's own Products
                            // list. prod flattens the products of all groups into one list.
                            foreach (var item in productList)
                            {
                                proList.Add(new ProductList
                                {
                                    ProductGroup = item.ProductGroup,
                                    Products = item.Products
                                });

                              
                                // Navigation does not stop the loop, so a group with null Products
                                // still reaches the inner foreach and throws; the catch then shows
                                // the timeout message.
                                if(item.ProductGroup == null || item.Products == null)
                                    await NavigationService.NavigateToAsync<TelbemexEmptyViewModel>();

                                foreach (var x in item.Products)
                                {
                                    prod.Add(new Product
                                    {
                                        Key = x.Key,
                                        Productt = x.Productt
                                    });
                                }

                            }

                            // For example, two groups with 2 and 3 products give proList 2 entries
                            // and prod 5. Products holds all 5 until ChangeAmountsCommand below
                            // narrows it to the first group's 2.
                            if (proList.Any() && prod.Any())
                            {
                                Products = new ObservableRangeCollection<Product>(prod);
                                ProductList = new ObservableRangeCollection<ProductList>(proList);

                                if (ProductList.Any())
                                {
                                    var bundleList = ProductList.FirstOrDefault();
                                    // Flags the first group as selected so it starts highlighted.
                                    bundleList.IsSelected = true;
                                    SelectedBundleType = bundleList;
                                    // Runs the command synchronously, so Products and
                                    // SelectedBundle are set to the first group's entries before
                                    // the method returns.
                                    ChangeAmountsCommand.Execute(bundleList);
                                    // A new collection with the same items raises ProductList's
                                    // change again, so the view picks up the IsSelected flag set
                                    // above.
                                    ProductList = new ObservableRangeCollection<ProductList>(ProductList);
                                }
                            }
                            else
                            {
                                await NavigationService.NavigateToAsync<TelbemexEmptyViewModel>();
                            }

                        }
                        else
                        {
                            await NavigationService.NavigateToAsync<TelbemexEmptyViewModel>();
                        }

                    }
                    else
                    {
                        await NavigationService.NavigateToAsync<TelbemexEmptyViewModel>();
                    }


                    // Runs after every branch above. A response with no groups reaches it with the
                    // empty collection assigned earlier.
                    if (Products.Count == 0 || Products == null)
                    {
                        await NavigationService.NavigateToAsync<TelbemexEmptyViewModel>();
                    }

                    // The finally block still runs after this return and resets the loading state.
                    IsBusy = false;
                    return;
                }
                else
                {                   
                    await NavigationService.NavigateToAsync<TelbemexEmptyViewModel>();
                }

            }
            catch (Exception e)
            {
                // Writes the exception to the console. Closing the message resets navigation to
                // the app's start.
                Console.WriteLine(e);
                ShowCustomMessage("Notification", "Connection timed out please try again", async () =>
                {
                    await NavigationService.InitializeAsync();
                });
            }
            finally
            {
                // Runs on success, early return and failure alike, so the loading view is always
                // cleared.
                CurrentState = StateSquid.State.None;
                IsBusy = false;
            }
        }

        /// <summary>
        /// Fills both lists with a single placeholder entry each. Neither entry carries a Key or
        /// any products.
        /// </summary>
        private void CreateEmptyList()
        {
            List<Product> bundlesList = new List<Product>
                    {
                        new Product
                        {
                            Productt = "No Bundles available",
                            IsTab = false,
                            IsPressed= true,
                        }
                    };
            Products = new ObservableRangeCollection<Product>(bundlesList);

            List<ProductList> telbemex = new List<ProductList>
                    {
                        new ProductList
                        {
                             ProductGroup= "No Offers Available",
                             IsTab = false,
                             IsPressed= true,
                        }
                    };
            ProductList = new ObservableRangeCollection<ProductList>(telbemex);
        }
        /// <summary>
        /// Ignores the navigation data. Each navigation to this screen reloads the offers from the
        /// web.
        /// </summary>
        public override async Task InitializeAsync(object navigationData)
        {
            await PostTelbemex();
        }
        /// <summary>
        /// Back resets navigation to the app's start instead of popping one page.
        /// </summary>
        public ICommand BackCommand => new Utils.AsyncCommand(GotoTransferData);
        private async Task GotoTransferData()
        {
            await NavigationService.InitializeAsync();
        }

        private async Task PostProvission(PaymentModel paymentModel)
        {
            try
            {
                CurrentState = StateSquid.State.Loading;
                IsBusy = true;

                // The request body pairs the session id from the deals response with the chosen
                // product's Key. A null TelbeMex or SelectedBundle throws here, inside the try.
                string jsonObj = JsonConvert.SerializeObject(new TelbemexProvission()
                {
                    sessionId = TelbeMex.sessionid,
                    key = SelectedBundle.Key
                });

                var httpClient = new HttpClient();

                // The serialized body is parsed into a JObject and turned back into a string, then
                // sent as UTF-8 JSON.
                HttpResponseMessage response = await httpClient.PostAsync("https://rica.operator.example/workflow/telbemex/provision ", new StringContent(JObject.Parse(jsonObj).ToString(), Encoding.UTF8, "application/json"));

                response.EnsureSuccessStatusCode();
                string result = await response.Content.ReadAsStringAsync();

                TelbemexProvission telbemex = JsonConvert.DeserializeObject<TelbemexProvission>(result);
                // The OTP screen gets the model holding the group name and session id.
                await NavigationService.NavigateToAsync<TelbemexOTPViewModel>(paymentModel);

            }
            catch (Exception)
            {
                // Any failure, including a non-success status, shows the timeout message. It also
                // puts the button colours back to the constructor's values.
                ShowCustomMessage("Notification", "Connection timed out please try again", async () =>
                {
                    await NavigationService.InitializeAsync();
                });
                Color = Xamarin.Forms.Color.FromHex("#0083C2");
                ColorText = Xamarin.Forms.Color.FromHex("#FFFFFF");
            }
            finally
            {
                CurrentState = StateSquid.State.None;
                IsBusy = false;
            }

        }

        /// <summary>
        /// Repeats BuyCommand's steps. As async void, callers cannot await it.
        /// </summary>
        async void BuyExecuted()
        {
            Color = Xamarin.Forms.Color.FromHex("#FFFFFF");
            ColorText = Xamarin.Forms.Color.FromHex("#0083C2");

               if (SelectedBundleType != null)
               {
                   PaymentModel paymentModel = new PaymentModel();
                   paymentModel.BundleType = SelectedBundleType.ProductGroup;
                   paymentModel.Reference = TelbeMex?.sessionid;
                   await PostProvission(paymentModel);
               }
               else
               {
                   DialogService.ShowToast("Please Select Your Bundle Types/Bundle!", 5000);
               }
               Analytics.TrackEvent("Telbemex Buy");
        }

        /// <summary>
        /// Resets navigation to the app's start.
        /// </summary>
        private async Task GotoHome()
        {
            await NavigationService.InitializeAsync();
        }

    }
}
