using Xamarin.Forms;

namespace IxteRia.Mobile.ViewsVersion1
{
    /// <summary>
    /// App keeps fonts and sizes as OnPlatform&lt;T&gt;, and the pages that build themselves in code cast what they
    /// look up to T; their look-ups pass the application resource through Value, which gives this platform's T
    /// as XAML's StaticResource does.
    /// </summary>
    internal static class PlatformResource
    {
        public static object Value(object resource)
        {
            var type = resource?.GetType();
            return type != null && type.IsGenericType && type.GetGenericTypeDefinition() == typeof(OnPlatform<>)
                ? type.GetMethod("op_Implicit").Invoke(null, new[] { resource })
                : resource;
        }
    }
}
