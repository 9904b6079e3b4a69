/*
 * Xamarin.Forms page whose content is built entirely from its build-time compiled XAML markup.
 */
using IxteRia.Mobile.Models;
using IxteRia.Mobile.ViewModels;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.ViewsVersion1
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProtectedView : ContentPage
    {
        public ProtectedView()
        {
            // Creates the XAML-declared controls; without this call the page shows nothing.
            InitializeComponent();
        }
    }
}
