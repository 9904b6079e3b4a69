using System;

namespace IxteRia.Mobile.Models.MADModels.Enumerations
{
    /// <summary>
    /// The display text of an enum member, read back by EnumHelper.GetDescription.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class FriendlyNameAttribute : Attribute
    {
        public FriendlyNameAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
