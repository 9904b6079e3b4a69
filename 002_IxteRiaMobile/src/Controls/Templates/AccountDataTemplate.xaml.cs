/*
 * Code-behind for a content view whose layout comes from compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.Controls.Templates
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class AccountDataTemplate : ContentView
	{
		public AccountDataTemplate()
		{
			// Builds the XAML-declared children; without this call the view stays empty.
			InitializeComponent();
		}
	}
}
