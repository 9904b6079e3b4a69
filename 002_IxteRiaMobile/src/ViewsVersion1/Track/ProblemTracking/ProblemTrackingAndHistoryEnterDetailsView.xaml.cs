using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.ViewsVersion1.Track.ProblemTracking
{
    /// <summary>
    /// The page of ProblemTrackingAndHistoryEnterDetailsViewModel, whose Problem model holds no fields to show.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProblemTrackingAndHistoryEnterDetailsView : ContentPage
    {
        public ProblemTrackingAndHistoryEnterDetailsView()
        {
            InitializeComponent();
        }
    }
}
