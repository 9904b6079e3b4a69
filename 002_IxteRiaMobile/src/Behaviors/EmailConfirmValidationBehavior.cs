/*
 * Declares an Entry behavior with no members, adding no behavior when attached.
 */
using IxteRia.Mobile.Services;
using Xamarin.Forms;

namespace IxteRia.Mobile.Behaviors
{
    public class EmailConfirmValidationBehavior: Behavior<Entry>
    {
    }
}
