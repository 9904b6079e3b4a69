/*
 * Names three command centre pages: top-up, subscription and manage.
 */
namespace IxteRia.Mobile.Models.Enums
{
    public enum CommandCentrePages
    {
        TopUp,Subscription,Manage
    }
}
