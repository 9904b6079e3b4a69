/*
 * Xamarin.Forms page whose layout comes from its compiled XAML markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.ViewsVersion1.CommandCentre.Manage
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class LetsHelpYouMoveView1 : ContentPage
	{
		public LetsHelpYouMoveView1 ()
		{
			// Builds the XAML-declared controls; without it the page shows nothing.
			InitializeComponent ();
		}
    }
}
