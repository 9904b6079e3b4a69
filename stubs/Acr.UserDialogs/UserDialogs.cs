// Stand-in for the Acr.UserDialogs package: an alert is Xamarin.Forms' own Page.DisplayAlert on the main page.
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Acr.UserDialogs
{
    public class UserDialogs
    {
        public static UserDialogs Instance { get; } = new UserDialogs();

        /// <summary>
        /// DisplayAlert needs a button text, so a null okText shows "OK".
        /// </summary>
        public Task AlertAsync(string message, string title = null, string okText = null)
        {
            return Application.Current.MainPage.DisplayAlert(title, message, okText ?? "OK");
        }
    }
}
