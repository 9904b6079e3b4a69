using IxteRia.Mobile.Controls;
using IxteRia.Mobile.Controls.Templates;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.ViewsVersion1.ONNET
{
    /// <summary>
    /// Represents ONNET Dashboard view
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ONNETDashboardView : CustomTabbedPage
    {
        /// <summary>
        ///  Initializes a new instance of the <see cref="ONNETDashboardView"/> class.
        /// </summary>
        public ONNETDashboardView()
        {
            // Sets ONNET to true from the XAML markup, which itself declares no child tabs.
            InitializeComponent();
        }
    }
}
