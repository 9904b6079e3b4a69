/*
 * A data template whose content is defined in its accompanying XAML markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.Controls.Templates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class RadioButtonDataTemplate : DataTemplate
	{
		public RadioButtonDataTemplate()
		{
			// Loads the XAML-defined content; without this call the template has nothing to
			// create.
			InitializeComponent ();
		}
    }
}
