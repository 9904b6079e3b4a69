/*
 * Contract pairing a settable selection flag with a read-only icon string.
 */
namespace IxteRia.Mobile.Interfaces
{
    public interface IIconChange
    {
        bool IsSelected { get; set; }
        string CurrentIcon { get; }
    }
}
