/*
 * XAML view whose markup is parsed at runtime rather than precompiled, exposing a bindable Command
 * so a parent can bind an ICommand to it.
 */
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.Controls.Templates.DashboardTemplates
{
    [XamlCompilation(XamlCompilationOptions.Skip)]
    public partial class DonutDataTemplate : ContentView
    {
        /// <summary>
        /// Defaults to null, and binds one way, from the source to this view only.
        /// </summary>
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(DonutDataTemplate), null, BindingMode.OneWay);
        public ICommand Command { get => (ICommand)GetValue(CommandProperty); set => SetValue(CommandProperty, value); }
        public DonutDataTemplate()
        {
            InitializeComponent();
        }
    }
}
