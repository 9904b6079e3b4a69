/*
 * Drives the get-started screen. NextCommand switches the text colour, marks the view model busy
 * and navigates to the extended splash screen.
 */
using IxteRia.Mobile.Utils;
using Xamarin.Forms;
using System.Windows.Input;
using IxteRia.Mobile.ViewModels.Base;

namespace IxteRia.Mobile.ViewModels
{
    public class GetStartedViewModel : BasePrepaidViewModel
    {
        Color _colorText;
        public Color ColorText
        {
            get => _colorText;

            set => SetProperty(ref _colorText, value);
        }

        public GetStartedViewModel()
        {
            // Starts with the first colour and not busy. NextCommand changes the colour before
            // navigating, and nothing here changes it back.
            ColorText = Color.FromHex("#FFFFFF");
            IsBusy = false;
        }

        /// <summary>
        /// Each read of NextCommand builds a new Command around the same navigation steps.
        /// </summary>
        public ICommand NextCommand => new Command(async () =>
        {
            ColorText = Color.FromHex("#1481BF");
            IsBusy = true;
            await NavigationService.NavigateToAsync<ExtendedSplashViewModel>();
        });
    }
}
