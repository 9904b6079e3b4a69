/*
 * A single shared instance broadcasts the requested translucency as a bool through
 * MessagingCenter, with itself as the sender. Subscribers must register for
 * TranslucentStatusChangeMessage with StatusBarHelper as the sender type and bool as the argument
 * type.
 */
using Xamarin.Forms;

namespace IxteRia.Mobile.Helpers
{
    public class StatusBarHelper
    {
        public const string TranslucentStatusChangeMessage = "TranslucentStatusChange";
        private static readonly StatusBarHelper instance = new StatusBarHelper();
        public static StatusBarHelper Instance
        {
            get
            {
                return instance;
            }
        }

        protected StatusBarHelper()
        {
        }

        public void MakeTranslucentStatusBar(bool translucent)
        {
            MessagingCenter.Send(this, TranslucentStatusChangeMessage, translucent);
        }
    }
}
