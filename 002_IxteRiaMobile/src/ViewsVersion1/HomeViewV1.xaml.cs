/*
 * Sets up the dashboard tab page with its Android tab bar at the bottom, white bar items and
 * swiping between tabs turned off. A handler keeps each tab's binding context selection flag in
 * step with the current tab and copies that tab's title.
 */
using System;
using IxteRia.Mobile.Interfaces;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.ViewsVersion1
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HomeViewV1 : Controls.CustomTabbedPage
    {
        public HomeViewV1()
        {
            InitializeComponent();

            TabbedPage.CurrentPageChanged += TabbedPage_CurrentPageChanged;
            On<Android>()
                .SetToolbarPlacement(ToolbarPlacement.Bottom);
            On<Android>()
                .SetBarItemColor(Color.White);
            
            On<Android>().SetIsSwipePagingEnabled(false);

            Title = "Dashboard";
        }

        private void TabbedPage_CurrentPageChanged(object sender, EventArgs e)
        {
            // Clearing every flag first leaves at most the current tab marked as selected.
            foreach (Page item in this.TabbedPage.Children)
            {
                if (item.BindingContext is IIconChange iconChange) iconChange.IsSelected = false;
            }

            // If the current page's context is not an IIconChange, no flag is set and the title
            // stays unchanged.
            if (this.CurrentPage.BindingContext is IIconChange IsIconChange) { IsIconChange.IsSelected = true; this.Title = CurrentPage.Title; }
        }
    }
}
