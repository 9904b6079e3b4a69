using Xamarin.Forms;

namespace IxteRia.Mobile.ViewsVersion1
{
    /// <summary>
    /// The value of an app resource as the pages built in code use it: an OnPlatform resource gives
    /// its value for the running platform, as a XAML StaticResource does; other values are as they are.
    /// </summary>
    static class OnPlatformValue
    {
        public static object Of(object value)
        {
            var type = value?.GetType();
            return type != null && type.IsGenericType && type.GetGenericTypeDefinition() == typeof(OnPlatform<>)
                ? type.GetMethod("op_Implicit").Invoke(null, new[] { value })
                : value;
        }
    }
}
