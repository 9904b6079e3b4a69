/*
 * Code-behind for a XAML view with compiled markup, whose constructor only loads that markup.
 */
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.ViewsVersion1.CommandCentre.Manage
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ManageMultiSimView
    {
        /// <summary>
        /// InitializeComponent builds the controls declared in the paired XAML; without it the view
        /// stays empty.
        /// </summary>
        public ManageMultiSimView() => InitializeComponent();
    }
}
