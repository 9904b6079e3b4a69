/*
 * Code-behind for a Xamarin.Forms content view whose layout comes from build-time compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace IxteRia.Mobile.ViewsVersion1 {
	[global::Xamarin.Forms.Xaml.XamlCompilationAttribute (global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
	public partial class MenuTopUpView : global::Xamarin.Forms.ContentView {
		public MenuTopUpView ()
		{
			// Builds the XAML-defined child elements; named elements stay unset until this runs.
			InitializeComponent ();
		}
	}
}
