/*
 * Contract for recording a view, identified only by its title string.
 */
namespace IxteRia.Mobile.Interfaces.MADInterfaces.Interfaces
{
	public interface IAnalyticsTracker
	{
        void TrackView(string title);
	}
}
