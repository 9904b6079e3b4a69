/*
 * Code-behind for a page whose constructor only builds its XAML layout, with no logic of its own.
 */
using System.Runtime.CompilerServices;
using Microsoft.AppCenter.Analytics;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using IxteRia.Mobile.Views;
using MvvmHelpers;
using IxteRia.Mobile.Models;
using Xamarin.Essentials;
using Newtonsoft.Json;
using System.Net.Http;
using System.Linq.Expressions;

namespace IxteRia.Mobile.ViewsVersion1.CommandCentre.Manage
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LetsHelpYouMoveView3 : ContentPage
    {
        public LetsHelpYouMoveView3()
        {
            // Builds the page's controls from its compiled XAML; without this call the page would
            // stay empty.
            InitializeComponent();
        }
    }
}
