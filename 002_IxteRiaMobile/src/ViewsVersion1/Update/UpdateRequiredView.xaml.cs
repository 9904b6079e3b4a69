using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.ViewsVersion1.Update
{
    /// <summary>
    /// The page of UpdateRequiredViewModel, which holds no state: it says an update is required.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UpdateRequiredView : ContentPage
    {
        public UpdateRequiredView()
        {
            InitializeComponent();
        }
    }
}
