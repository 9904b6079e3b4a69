/*
 * Code-behind for a page whose layout is compiled from its XAML markup; the constructor only
 * builds that layout.
 */
using Acr.UserDialogs;
using IxteRia.Mobile.Helpers;
using IxteRia.Mobile.Models;
using IxteRia.Mobile.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Plugin.InputKit.Shared.Controls;
using System.Net.Http;

namespace IxteRia.Mobile.ViewsVersion1
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class LogFaultView : ContentPage
	{
		public LogFaultView ()
		{
			// Creates the controls declared in the XAML; without this call the page shows nothing.
			InitializeComponent ();
		}

	}
}
