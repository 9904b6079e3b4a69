/*
 * Xamarin.Forms page code-behind whose only work is loading its compiled XAML layout.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.ViewsVersion1.CommandCentre.Subscription
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
 // ReSharper disable once RedundantExtendsListEntry
	public partial class ContentServiceView : ContentPage
	{
		public ContentServiceView()
		{
			// Builds the XAML-declared controls; named elements stay null until this call.
			InitializeComponent();

		}
	}
}
