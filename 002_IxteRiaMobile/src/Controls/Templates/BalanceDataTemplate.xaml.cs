/*
 * Compiled-XAML view that, once built, starts a 350 ms linear slide of its translation to the
 * origin.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.Controls.Templates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BalanceDataTemplate : ContentView
    {
        public BalanceDataTemplate()
        {
            InitializeComponent();

            // The animation's task is not awaited, so the constructor returns while it runs.
            this.TranslateTo(0, 0, 350, Easing.Linear);
        }
    }
}
