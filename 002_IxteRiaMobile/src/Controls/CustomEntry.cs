using Xamarin.Forms;

namespace IxteRia.Mobile.Controls
{
    /// <summary>
    /// Entry that the box-to-box focus behaviours (Behaviors/*InputBoxEntryBehaviour) look for by type.
    /// </summary>
    public class CustomEntry : Entry
    {
    }
}
