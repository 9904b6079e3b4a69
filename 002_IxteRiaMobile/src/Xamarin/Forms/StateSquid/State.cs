/*
 * Six view states; None comes first, so it is the default value, 0.
 */
namespace Xamarin.Forms.StateSquid
{
    public enum State
    {
        None,
        Loading,
        Saving,
        Success,
        Error,
        Empty
    }
}
