namespace IxteRia.Mobile
{
    public partial class App
    {
        /// <summary>
        /// Loads App.xaml at run time, for when a XAML resource provider can supply it.
        /// </summary>
        private void __InitComponentRuntime()
        {
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(App));
        }
    }
}
