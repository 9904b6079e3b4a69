/*
 * Code-behind for a Xamarin.Forms page whose content is built from compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace IxteRia.Mobile.ViewsVersion1
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class NotificationView : ContentPage
	{
		public NotificationView()
		{
			// Creates the XAML-declared controls, so named elements exist only after this call.
			InitializeComponent();
		}
	}
}
