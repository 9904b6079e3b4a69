/*
 * Builds one Autofac dependency container for the app and hands out objects from it. The
 * constructor fills a ContainerBuilder with services, managers, repositories, a formatter and many
 * view model types. Build turns those registrations into a container, and the Resolve methods
 * create instances from it. The static Instance property exposes one shared Locator, and
 * ViewModelBase's constructor uses it to fetch its dialog, navigation and settings services. Calls
 * must run in the order constructor, any Register calls, Build, then Resolve, because the
 * container field stays null until Build assigns it.
 */
using Autofac;
using Autofac.Builder;
using System;
using IxteRia.Mobile.Helpers;
using IxteRia.Mobile.MADManagers;
using IxteRia.Mobile.Managers.Settings;
using IxteRia.Mobile.Services.Dialog;
using IxteRia.Mobile.Services.Google;
using IxteRia.Mobile.Services.Http;
using IxteRia.Mobile.Services.Json;
using IxteRia.Mobile.Services.MADServices;
using IxteRia.Mobile.Services.Navigation;
using IxteRia.Mobile.ViewModels.CommandCentre.Manage;
using IxteRia.Mobile.ViewModels.CommandCentre.Manage.Base;
using IxteRia.Mobile.ViewModels.CommandCentre.Subscription;
using IxteRia.Mobile.ViewModels.CommandCentre.Subscription.Base;
using IxteRia.Mobile.ViewModels.CommandCentre.TopUp;
using IxteRia.Mobile.ViewModels.CommandCentre.TopUp.Base;
using IxteRia.Mobile.ViewModels.ONNET;
using IxteRia.Mobile.ViewModels.Tabs;
using IxteRia.Mobile.ViewModels.Tabs.Accounts;
using IxteRia.Mobile.ViewModels.Tabs.Accounts.PaymentHistory;
using IxteRia.Mobile.ViewModels.Tabs.Dashboard;
using IxteRia.Mobile.ViewModels.Tabs.GetHelp;
using IxteRia.Mobile.ViewModels.Tabs.Products;
using IxteRia.Mobile.ViewModels.Tabs.Shop;
using IxteRia.Mobile.ViewModels.Track;
using IxteRia.Mobile.ViewModels.Track.Orders;
using IxteRia.Mobile.ViewModels.Track.ProblemTracking;
using IxteRia.Mobile.ViewModels.Update;
using ZentaNo.Helpers;
using IxteRia.Mobile.Interfaces.MADInterfaces.Interfaces;
using HomeViewModel = IxteRia.Mobile.ViewModels.HomeViewModel;
using MainViewModel = IxteRia.Mobile.ViewModels.MainViewModel;
using ForgotPasswordManager = IxteRia.Mobile.MADManagers.ForgotPasswordManager;
using GetHelpManager = IxteRia.Mobile.MADManagers.GetHelpManager;
using SettingsManager = IxteRia.Mobile.MADManagers.Managers.Settings.SettingsManager;
using IxteRia.Mobile.Repository.Test;
using IxteRia.Mobile.Repository.Cache;

namespace IxteRia.Mobile.ViewModels.Base
{
    /// <summary>
    /// Wraps one ContainerBuilder and the container built from it, so registration and resolution
    /// go through a single object.
    /// </summary>
    public class Locator
    {
        /// <summary>
        /// Assigned only by Build; a Resolve call before that dereferences null and throws
        /// NullReferenceException.
        /// </summary>
        IContainer container;
        /// <summary>
        /// Receives every registration from the constructor and the Register methods; registrations
        /// added after Build are not part of the container Build already produced.
        /// </summary>
        readonly ContainerBuilder containerBuilder;
        /// <summary>
        /// Lazy in its default thread-safe mode runs the factory once, on the first read of
        /// Instance, even when several threads read it at the same moment.
        /// </summary>
        static readonly Lazy<Locator> _appContainer = new Lazy<Locator>(() => new Locator());

        /// <summary>
        /// Each read returns that same Locator, so Register, Build and Resolve calls made through
        /// Instance all act on one builder and one container.
        /// </summary>
        public static Locator Instance => _appContainer.Value;

        /// <summary>
        /// Only records registrations; the container is created later by Build, which leaves room
        /// for extra Register calls first.
        /// </summary>
        public Locator()
        {
            containerBuilder = new ContainerBuilder();

            // RegisterType with As exposes the class under the interface only, so
            // Resolve<IDialogService>() works while resolving DialogService by its own type would
            // fail. No lifetime is set here or below, so Autofac's default applies and each
            // resolution builds a new object.
            containerBuilder.RegisterType<DialogService>().As<IDialogService>();

            containerBuilder.RegisterType<NavigationService>().As<INavigationService>();
            // When a service is registered more than once, Autofac gives Resolve the last
            // registration added, so the later line of a repeated pair decides the result;
            // resolving an IEnumerable of the interface returns one component per registration.
            containerBuilder.RegisterType<NavigationService>().As<INavigationService>();

            containerBuilder.RegisterType<HttpService>().As<IHttpService>();

            containerBuilder.RegisterType<JsonService>().As<IJsonService>();

            // Service classes resolved by interface; a manager or view model that takes one of
            // these in its constructor gets its own new instance because of the default
            // per-dependency lifetime.
            containerBuilder.RegisterType<AccountService>().As<IAccountService>();
            containerBuilder.RegisterType<BillingService>().As<IBillingService>();
            containerBuilder.RegisterType<CommandCentreService>().As<ICommandCentreService>();
            containerBuilder.RegisterType<CustomerService>().As<ICustomerService>();
            containerBuilder.RegisterType<DeviceService>().As<IDeviceService>();
            containerBuilder.RegisterType<ForgotPasswordService>().As<IForgotPasswordService>();
            containerBuilder.RegisterType<GetHelpService>().As<IGetHelpService>();
            containerBuilder.RegisterType<IssueService>().As<IIssueService>();
            containerBuilder.RegisterType<LoginRegisterService>().As<ILoginRegisterService>();
            containerBuilder.RegisterType<MenuService>().As<IMenuService>();
            containerBuilder.RegisterType<MSISDNService>().As<IMSISDNService>();
            containerBuilder.RegisterType<ONNETService>().As<IONNETService>();
            containerBuilder.RegisterType<OrdersService>().As<IOrdersService>();
            containerBuilder.RegisterType<ProductsService>().As<IProductsService>();

            //Prirodex managers
            containerBuilder.RegisterType<AppointmentManager>().As<IAppointmentManager>();
            // Manager classes, also mapped to their interfaces; the aliases in the using list pick
            // which namespace's ForgotPasswordManager, GetHelpManager and SettingsManager are
            // registered here.
            containerBuilder.RegisterType<CaseManager>().As<ICaseManager>();
            containerBuilder.RegisterType<DeviceManager>().As<IDeviceManager>();
            containerBuilder.RegisterType<ForgotPasswordManager>().As<IForgotPasswordManager>();
            containerBuilder.RegisterType<GetHelpManager>().As<IGetHelpManager>();
            containerBuilder.RegisterType<SecurityManager>().As<ISecurityManager>();
            containerBuilder.RegisterType<UserAccountManager>().As<IUserAccountManager>();
            containerBuilder.RegisterType<SettingsManager>().As<ISettingsManager>();
            containerBuilder.RegisterType<CookieContainerCache>().As<ICookieContainerCache>();

            containerBuilder.RegisterType<ProductsManager>().As<IProductsManager>();
            containerBuilder.RegisterType<BillingManager>().As<IBillingManager>();
            containerBuilder.RegisterType<CommandCentreManager>().As<ICommandCentreManager>();
            containerBuilder.RegisterType<IssueManager>().As<IIssueManager>();
            containerBuilder.RegisterType<MenuManager>().As<IMenuManager>();
            containerBuilder.RegisterType<MoveLineManager>().As<IMoveLineManager>();
            containerBuilder.RegisterType<OrdersManager>().As<IOrdersManager>();

            // Maps ICookieContainerCache to the same CookieContainerCache class again, so Resolve
            // still yields a CookieContainerCache.
            containerBuilder.RegisterType<CookieContainerCache>().As<ICookieContainerCache>();


            containerBuilder.RegisterType<DataSizeFormatter>().As<IDataSizeFormatter>();

            //TEST
            containerBuilder.RegisterType<TestRepository>().As<ITestRepository>();
            // Repository types, registered the same way as the services so they can be requested
            // by interface.
            containerBuilder.RegisterType<PrirodexCacheRepository>().As<IPrirodexCacheRepository>();


            containerBuilder.RegisterType<GoogleService>().As<IGoogleService>();
            // Repeats the AccountService mapping from the service group with the same class, so
            // Resolve<IAccountService>() still yields an AccountService.
            containerBuilder.RegisterType<AccountService>().As<IAccountService>();


            // View models are registered as themselves with no interface, so callers ask for the
            // concrete type, for example Resolve<DashboardViewModel>() or
            // Resolve(typeof(DashboardViewModel)). Each call builds a new view model, whose
            // ViewModelBase constructor in turn resolves its services through Instance.
            containerBuilder.RegisterType<DashboardViewModel>();
            containerBuilder.RegisterType<DashboardViewModel2>();
            containerBuilder.RegisterType<ProductsViewModel>();
            containerBuilder.RegisterType<ShopViewModel>();
            containerBuilder.RegisterType<HomeViewModel>();
            containerBuilder.RegisterType<ExtendedSplashViewModel>();
            containerBuilder.RegisterType<MainViewModel>();
            containerBuilder.RegisterType<DisputeBillViewModel>();


            containerBuilder.RegisterType<KitchenSinkViewModel>();

            containerBuilder.RegisterType<LogFaultViewModel>();
            containerBuilder.RegisterType<TalkToUsViewModel>();

            containerBuilder.RegisterType<TrackViewModel>();
            containerBuilder.RegisterType<OrdersViewModel>();
            containerBuilder.RegisterType<OrderDetailsViewModel>();

            //onboarding
            containerBuilder.RegisterType<UpdatePasswordViewModel>();
            containerBuilder.RegisterType<ForgotPasswordViewModel>();

            //Problem tracki and history
            containerBuilder.RegisterType<ProblemTrackingAndHistoryViewModel>();
            containerBuilder.RegisterType<ProblemTrackingAndHistoryEnterDetailsViewModel>();
            containerBuilder.RegisterType<ProblemTrackingAndHistoryDetailsViewModel>();

            containerBuilder.RegisterType<ExtendedDialogControlViewModel>();

            containerBuilder.RegisterType<AccountDetailsViewModel>();


            //CommandCentre ManageMe
            containerBuilder.RegisterType<BlacklistDeviceSimViewModel>();
            containerBuilder.RegisterType<InternationalRoamingViewModel>();
            containerBuilder.RegisterType<ManageMultiSimViewModel>();
            containerBuilder.RegisterType<ProtectYourNumberViewModel>();
            containerBuilder.RegisterType<SetYourSpendLimitViewModel>();
            containerBuilder.RegisterType<TransferAirtimeViewModel>();
            // The numbered suffixes name separate classes, and each needs its own registration to
            // be resolvable.
            containerBuilder.RegisterType<TransferDataBundlesViewModel1>();
            containerBuilder.RegisterType<TransferDataBundlesViewModel2>();
            containerBuilder.RegisterType<OutOfBundlesRedirectViewModel>();

            containerBuilder.RegisterType<SMSUsViewModel>();
            containerBuilder.RegisterType<ViewPUKViewModel>();

            //payment and history
            containerBuilder.RegisterType<PaymentHistoryDetailsViewModel>();
            containerBuilder.RegisterType<PaymentHistoryViewModel>();

            //Eft
            containerBuilder.RegisterType<EftViewModel>();

            //Command centre - Subscription
            containerBuilder.RegisterType<ContentServiceViewModel>();
            containerBuilder.RegisterType<DeviceDetailViewModel>();
            containerBuilder.RegisterType<UpgradeViewModel>();

            //Command centre - TopUp
            containerBuilder.RegisterType<AirtimeBundlesViewModel>();
            containerBuilder.RegisterType<DataBundlesViewModel>();
            containerBuilder.RegisterType<FreeMeBundlesViewModel>();
            containerBuilder.RegisterType<LITBundlesViewModel>();
            containerBuilder.RegisterType<OnTheGoDataBundlesViewModel>();
            containerBuilder.RegisterType<MinutesBundlesViewModel>();
            containerBuilder.RegisterType<RedeemVoucherViewModel>();
            containerBuilder.RegisterType<SMSMMSBundlesViewModel>();
            containerBuilder.RegisterType<WiFiBundlesViewModel>();
            containerBuilder.RegisterType<ViewDetailedUsageViewModel>();
            containerBuilder.RegisterType<TopUpConfirmationViewModel>();

            //Command centre - Manage Line
            containerBuilder.RegisterType<LetsHelpYouMoveViewModel1>();
            containerBuilder.RegisterType<LetsHelpYouMoveViewModel2>();
            containerBuilder.RegisterType<LetsHelpYouMoveViewModel3>();

            containerBuilder.RegisterType<UpdateRequiredViewModel>();
            containerBuilder.RegisterType<AccountLockedViewModel>();
            containerBuilder.RegisterType<ONNETDashboardViewModel>();
            containerBuilder.RegisterType<ForgotUsernameViewModel>();


            //Command centre - Base

            //Manage
            containerBuilder.RegisterType<ManageMainViewModel>();

            //TopUp
            containerBuilder.RegisterType<TopUpMainViewModel>();

            //Subscription
            containerBuilder.RegisterType<SubscriptionMainViewModel>();


            //mainTabPages help
            containerBuilder.RegisterType<GetHelpViewModel>();


            containerBuilder.RegisterType<DashboardBalancesViewModel>();

            containerBuilder.RegisterType<BundlesViewModel>();
            containerBuilder.RegisterType<BundlesSuccessViewModel>();

            containerBuilder.RegisterType<PromotionsViewModel>();

            containerBuilder.RegisterType<SuccessUnprotectingSIMViewModel>();
            containerBuilder.RegisterType<PaymentViewModel>();
            containerBuilder.RegisterType<TelbemexViewModel>();
            containerBuilder.RegisterType<TelbemexEmptyViewModel>();
            containerBuilder.RegisterType<EmergencyTopUpViewModel>();
            containerBuilder.RegisterType<AirtimePaymentViewModel>();
            containerBuilder.RegisterType<TransferAirtimeViewModel1>();
            containerBuilder.RegisterType<AirtimeTransferOTPViewModel>();
            containerBuilder.RegisterType<DataTransferOTPViewModel>();
            containerBuilder.RegisterType<WebViewModel1>();
            containerBuilder.RegisterType<DataTransferSuccessViewModel>();

            containerBuilder.RegisterType<AirtimeTransferSuccessViewMode>();

            containerBuilder.RegisterType<GetStartedViewModel>();
            containerBuilder.RegisterType<DataWebViewModel>();
            containerBuilder.RegisterType<ProtectedViewModel>();
            containerBuilder.RegisterType<EmergencyTopUpHistoryViewModel>();
            containerBuilder.RegisterType<EmergencyTopUpSuccessViewModel>();
            containerBuilder.RegisterType<EmergencyTopUpUnsuccessfullViewModel>();
            containerBuilder.RegisterType<EmergencTopUpOTPViewModel>();
            containerBuilder.RegisterType<TelbemexOTPViewModel>();
            containerBuilder.RegisterType<SuccessViewModel>();
            containerBuilder.RegisterType<NotificationViewModel2>();
            containerBuilder.RegisterType<UnsuccessfulUnprotectingSIMViewModel>();


            containerBuilder.RegisterType<EmptyHistoryViewModel>();
            containerBuilder.RegisterType<RoamingStatusFailedViewModel>();
            containerBuilder.RegisterType<RoamingStatusSuccessViewModel>();
            containerBuilder.RegisterType<RoamingStatusViewModel>();
            containerBuilder.RegisterType<RoamingNotEligibleViewModel>();
            containerBuilder.RegisterType<RoamingChangeStatusViewModel>();
        }

        /// <summary>
        /// Generic lookup for callers that know the type at compile time; throws if Build has not
        /// run or T has no registration.
        /// </summary>
        public T Resolve<T>()
        {
            return container.Resolve<T>();
        }

        /// <summary>
        /// Non-generic form for callers that hold only a Type at runtime, such as a view model type
        /// chosen during navigation; it returns object, so the caller must cast.
        /// </summary>
        public object Resolve(Type type)
        {
            return container.Resolve(type);
        }

        /// <summary>
        /// Adds an interface mapping after construction; it must be called before Build to reach
        /// the container. If TInterface is already mapped in the constructor, this implementation
        /// wins, since the last registration is the one resolved.
        /// </summary>
        public void Register<TInterface, TImplementation>() where TImplementation : TInterface
        {
            containerBuilder.RegisterType<TImplementation>().As<TInterface>();
        }

        /// <summary>
        /// Registers T as itself; the class constraint matches the one Autofac places on
        /// RegisterType.
        /// </summary>
        public void Register<T>() where T : class
        {
            containerBuilder.RegisterType<T>();
        }

        /// <summary>
        /// Must run once all registrations are in place and before the first Resolve, including the
        /// ones inside ViewModelBase's constructor.
        /// </summary>
        public void Build()
        {
            // ContainerBuildOptions.None asks for no special build options, and the result
            // replaces whatever the container field held before.
            container = containerBuilder.Build(ContainerBuildOptions.None);
        }
    }
}
