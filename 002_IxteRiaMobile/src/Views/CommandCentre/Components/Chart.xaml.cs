/*
 * Content view whose code only loads its XAML layout.
 */
using Xamarin.Forms;

namespace IxteRia.Mobile.Views.CommandCentre.Components
{ 
    public partial class Chart : ContentView
    {
        public Chart()
        {
            InitializeComponent();
        }
    }
}
