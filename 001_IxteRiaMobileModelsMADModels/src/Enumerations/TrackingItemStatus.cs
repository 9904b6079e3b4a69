using System;
using System.Linq;

namespace IxteRia.Mobile.Models.MADModels.Enumerations
{
    /// <summary>
    /// Status of a tracked item as the back end names it; IsPositive marks a status that is done.
    /// </summary>
    public class TrackingItemStatus
    {
        static readonly string[] PositiveNames = { "Closed", "Completed", "Complete", "Resolved", "Done" };

        public static readonly TrackingItemStatus UNKNOWN = new TrackingItemStatus("Unknown", false);

        TrackingItemStatus(string name, bool isPositive)
        {
            Name = name;
            IsPositive = isPositive;
        }

        public string Name { get; }

        public bool IsPositive { get; }

        public static TrackingItemStatus GetStatus(string name) =>
            new TrackingItemStatus(name, PositiveNames.Any(p => string.Equals(p, name?.Trim(), StringComparison.OrdinalIgnoreCase)));

        public override string ToString() => Name;
    }
}
