/*
 * Code-behind for a page whose XAML layout is compiled at build time; the code here only loads
 * that markup.
 */
using Newtonsoft.Json;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.StateSquid;
using Xamarin.Forms.PancakeView;
using IxteRia.Mobile.Controls;

namespace IxteRia.Mobile.ViewsVersion1
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DataTransferSuccessView : ContentPage
    {
        public DataTransferSuccessView()
        {
            // Builds the controls declared in the page's XAML; named elements are unset until this
            // runs.
            InitializeComponent();
        }
    }
}
