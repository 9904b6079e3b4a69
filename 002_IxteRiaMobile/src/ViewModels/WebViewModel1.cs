/*
 * Holds one web address handed over by navigation and pops the current page on Back.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using IxteRia.Mobile.Utils;
using IxteRia.Mobile.ViewModels.Base;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace IxteRia.Mobile.ViewModels
{
    public class WebViewModel1 : ViewModelBase
    {
        private string _airtimelink;

       

        public string Airtimelink
        {
            get {  return _airtimelink; }
            set
            {
                SetProperty(ref _airtimelink, value);
            }
        }
        public ICommand BackCommand => new AsyncCommand(GotoTransferData);
        async Task GotoTransferData()
        {


            // Pops straight from the main page's navigation stack rather than going through
            // NavigationService.
            await Application.Current.MainPage.Navigation.PopAsync();
        }
        public override async Task InitializeAsync(object navigationData)
        {
            // Only string navigation data is taken; anything else, including null, leaves
            // Airtimelink as it was.
            if (navigationData is string)
                Airtimelink = navigationData.ToString();


      
        }

    }
}
