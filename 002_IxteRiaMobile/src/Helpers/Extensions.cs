/*
 * Extension helpers that turn a Xamarin.Forms Color into an #AARRGGBB hex string and read a named
 * field from a BindableObject by reflection.
 */
using Xamarin.Forms;
using System.Reflection;

namespace IxteRia.Mobile.Helpers
{
    public static class Extensions
    {
        public static string ToHex(this Color color)
        {
            // Components are 0–1 doubles, scaled to 0–255 and truncated: R 0.5 gives 127, written
            // as 7F.
            int red = (int)(color.R * 255);
            int green = (int)(color.G * 255);
            int blue = (int)(color.B * 255);
            return $"#{(int)(color.A * 255):X2}{red:X2}{green:X2}{blue:X2}";
        }

        public static T GetInternalField<T>(this BindableObject element, string propertyKeyName) where T : class
        {
            // Searches public and non-public, instance and static fields. A missing field yields
            // null, but a field of an incompatible type throws InvalidCastException.
            return (T)element.GetType().GetField(propertyKeyName, BindingFlags.FlattenHierarchy | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static
            | BindingFlags.Public)?.GetValue(element);
        }
    }
}
