/*
 * Stores a web address passed in through navigation in a bindable Datalink property, and offers a
 * back command that re-initializes navigation through the navigation service.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Input;
using Microsoft.AppCenter.Analytics;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using IxteRia.Mobile.MADManagers;
using IxteRia.Mobile.Models;
using IxteRia.Mobile.Utils;
using IxteRia.Mobile.ViewModels;
using IxteRia.Mobile.ViewModels.Base;
using IxteRia.Mobile.Views;
using Xamarin.Forms;
using Xamarin.Forms.StateSquid;
using ReportOptions = IxteRia.Mobile.Models.ReportOptions;

namespace IxteRia.Mobile.ViewModels
{
    public class DataWebViewModel : ViewModelBase
    {
        private string _datalink;
        public string Datalink
        {
            get
            {
                return _datalink;
            }
            set
            {
                SetProperty(ref _datalink, value);
            }
        }

        /// <summary>
        /// A new AsyncCommand is created each time BackCommand is read. Each one runs
        /// GotoTransferData, which calls NavigationService.InitializeAsync instead of popping the
        /// current page.
        /// </summary>
        public ICommand BackCommand => new AsyncCommand(GotoTransferData);

        async Task GotoTransferData()
        {
            await NavigationService.InitializeAsync();
        }

        public override async Task InitializeAsync(object navigationData)
        {
            // Only string navigation data replaces Datalink. Null or any other type leaves the
            // previous value in place.
            if (navigationData is string)
            {
                Datalink = navigationData.ToString();
            }
        }
    }
}
