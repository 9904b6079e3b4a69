/*
 * Contract for any type that carries a read-write title string.
 */
namespace IxteRia.Mobile.Interfaces.MADInterfaces.Interfaces
{
    public interface ITitleable
    {
        string Title { get; set; }
    }
}
