/*
 * Code-behind for a XAML page derived from SearchPage, whose constructor only loads the compiled
 * markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using IxteRia.Mobile.Converters;
using IxteRia.Mobile.Controls;

namespace IxteRia.Mobile.ViewsVersion1.Track.ProblemTracking
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProblemTrackingAndHistoryView : SearchPage
    {
        public ProblemTrackingAndHistoryView()
        {
            // Builds the controls declared in the XAML, so they exist only after this call.
            InitializeComponent();
        }
    }
}
