/*
 * Code-behind for a ContentView whose layout is defined in XAML and compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace IxteRia.Mobile.Controls.Templates
{
	[global::Xamarin.Forms.Xaml.XamlCompilationAttribute (global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
	public partial class PaymentHistoryDataTemplate : global::Xamarin.Forms.ContentView
	{
		public PaymentHistoryDataTemplate ()
		{
			// Builds the child views declared in the XAML; without this call the view stays empty.
			InitializeComponent ();
		}
	}
}
