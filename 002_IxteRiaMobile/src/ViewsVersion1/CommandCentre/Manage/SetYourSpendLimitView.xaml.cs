/*
 * A Xamarin.Forms page whose layout comes entirely from its compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.ViewsVersion1.CommandCentre.Manage
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class SetYourSpendLimitView : ContentPage
	{
		public SetYourSpendLimitView ()
		{
			// Must run first, since it creates the XAML-declared controls.
			InitializeComponent ();
		}
	}
}
