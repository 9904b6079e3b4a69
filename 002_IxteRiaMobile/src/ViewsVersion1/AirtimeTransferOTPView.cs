/*
 * Code-behind for a Xamarin.Forms page whose layout comes from compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.ViewsVersion1
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class AirtimeTransferOTPView : ContentPage
	{
		public AirtimeTransferOTPView()
		{
			// Builds the XAML controls; named elements stay null until this runs.
			InitializeComponent();
		}
	}
}
