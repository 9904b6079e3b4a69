/*
 * Declares an internal class with no members and no behavior.
 */
namespace IxteRia.Mobile.Droid.Renderers
{
    internal class EmptyRenderer
    {
    }
}
