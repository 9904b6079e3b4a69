/*
 * Code-behind for a ContentView whose XAML markup is compiled at build time and loaded when each
 * instance is constructed.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

using IxteRia.Mobile.Controls.Templates;
using IxteRia.Mobile.Helpers.MaterialIcons;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;

namespace IxteRia.Mobile.Controls.Templates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MenuItemTemplate : ContentView
    {
        public MenuItemTemplate()
        {
            // Builds the child elements declared in the paired XAML; without this call the view
            // stays empty.
            InitializeComponent();
        }
    }
}
