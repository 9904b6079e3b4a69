/*
 * Page that binds a view model to command-centre service data: the constructor loads the XAML
 * layout, then passes the result of NDeepCloneBin on the given model to the view model.
 */
using IxteRia.Mobile.Models.MobileAppDashboard;
using IxteRia.Mobile.ViewModels.Base;
using IxteRia.Mobile.ViewModels.Base.CommandCentre.Aggregate;
using Xamarin.Forms;

namespace IxteRia.Mobile.Views.CommandCentre
{
    public partial class AggregateTrafficView : BasePage
    {
        public AggregateTrafficView(CommandCentreServiceDataModel serviceDataModel)
        {
            // Must run first, because the cast below expects BindingContext to hold an
            // AggregateTrafficViewModel; if it holds null or another type, the cast throws.
            InitializeComponent();
            ((AggregateTrafficViewModel)BindingContext).MobileCommandCentreServiceInfo = (CommandCentreServiceDataModel)serviceDataModel.NDeepCloneBin();
        }
    }
}
