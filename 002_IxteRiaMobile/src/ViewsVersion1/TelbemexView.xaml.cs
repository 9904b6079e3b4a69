/*
 * Xamarin.Forms content page whose layout comes from XAML, compiled at build time because of the
 * XamlCompilation attribute.
 */
using System;
using IxteRia.Mobile.Controls;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.ViewsVersion1
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class TelbemexView : ContentPage
	{
		public TelbemexView()
		{
			// Builds the XAML-declared elements, so code that uses them must run after this call.
			InitializeComponent();
		}

        void Button_Clicked(System.Object sender, System.EventArgs e)
        {
        }
    }
}
