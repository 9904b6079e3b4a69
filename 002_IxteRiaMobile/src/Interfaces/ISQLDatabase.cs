/*
 * Contract with a single method that returns a database path as a string.
 */
namespace IxteRia.Mobile.Interfaces
{
    public interface ISQLDatabase
    {
        string DatabasePath();
    }
}
