using Xamarin.Forms;

namespace IxteRia.Mobile.Controls
{
    /// <summary>
    /// Frame that wraps a button; App's implicit style takes its padding away.
    /// </summary>
    public class ButtonFrame : Frame
    {
    }
}
