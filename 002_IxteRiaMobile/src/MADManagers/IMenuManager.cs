/*
 * An empty interface: it declares no members for implementers to supply.
 */
namespace IxteRia.Mobile.MADManagers
{
    public interface IMenuManager
    {
    }
}
