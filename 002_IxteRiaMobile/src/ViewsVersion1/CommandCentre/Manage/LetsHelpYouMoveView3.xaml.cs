using System.Runtime.CompilerServices;
using Microsoft.AppCenter.Analytics;
using IxteRia.Mobile.Autofac;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using IxteRia.Mobile.Views;
using XF.Material.Forms.UI.Dialogs;
using MvvmHelpers;
using IxteRia.Mobile.Models;
using Xamarin.Essentials;
using Newtonsoft.Json;
using System.Net.Http;
using IxteRia.Mobile.Restful;
using System.Linq.Expressions;
using IxteRia.Mobile.Service;

namespace IxteRia.Mobile.ViewsVersion1.CommandCentre.Manage
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LetsHelpYouMoveView3 : ContentPage
    {
        public LetsHelpYouMoveView3()
        {
            // Builds the controls declared in the XAML, compiled at build time by XamlCompilation;
            // without this call the page shows nothing.
            InitializeComponent();
        }
    }
}
