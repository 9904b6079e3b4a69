/*
 * Declares an internal class whose only member is an empty parameterless constructor.
 */
namespace IxteRia.Mobile
{
    class Crashes
    {
        public Crashes()
        {
        }
    }
}
