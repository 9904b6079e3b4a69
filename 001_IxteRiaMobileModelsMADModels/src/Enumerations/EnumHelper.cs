using System;
using System.Reflection;

namespace IxteRia.Mobile.Models.MADModels.Enumerations
{
    /// <summary>
    /// Display text of an enum value: its FriendlyName when it has one, else its name.
    /// </summary>
    public static class EnumHelper<T> where T : struct
    {
        public static string GetDescription(T value)
        {
            var name = value.ToString();
            var field = typeof(T).GetField(name);
            return field?.GetCustomAttribute<FriendlyNameAttribute>()?.Name ?? name;
        }
    }
}
