/*
 * Code-behind for a content page whose layout comes entirely from its XAML, compiled at build
 * time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.ViewsVersion1.Track.ProblemTracking
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProblemTrackingAndHistoryDetailsView : ContentPage
    {
        public ProblemTrackingAndHistoryDetailsView()
        {
            // Builds the controls declared in the paired XAML; without this call the page shows
            // nothing.
            InitializeComponent();
        }
    }
}
