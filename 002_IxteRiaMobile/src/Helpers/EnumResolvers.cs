/*
 * Maps raw strings onto ProductType, PlanType and TrackingItemStatus values, numeric amounts,
 * boolean flags and dates. When a value cannot be mapped it falls back to an Unknown member, 0, 1
 * or a fixed date. Helper holds methods with the same logic under other names.
 */
using System;
using System.Globalization;
using System.Linq;
using IxteRia.Mobile.Models.MADModels.Enumerations;
using Xamarin.Forms;

namespace IxteRia.Mobile.Helpers
{
    public static class EnumResolvers
    {
        public static ProductType ResolveProductType(string name)
        {
            // Codes are exact and case-sensitive: 'F' and 'FL' both map to Fixed, while lower-case
            // 'm' gives Unknown.
            switch (name)
            {
                case "M":
                    return ProductType.Mobile;
                case "F":
                    return ProductType.Fixed;
                case "FL":
                    return ProductType.Fixed;
                case "I":
                    return ProductType.Integrated;
                default:
                    return ProductType.Unknown;
            }
        }

        public static PlanType ResolvePlanType(string name)
        {
            // Case-insensitive through ToLower, so 'PrePaid' maps to Prepaid. A null name throws
            // before the switch is reached.
            switch (name.ToLower())
            {
                case "prepaid":
                    return PlanType.Prepaid;
                case "hybrid":
                    return PlanType.Hybrid;
                case "postpaid":
                    return PlanType.Postpaid;
                default:
                    return PlanType.Unknown;
            }
        }

        public static string ResolveUsageString(string name)
        {
            // Parsing uses the current culture. Numeric text such as '500' returns empty, labels
            // like 'Unlimited' pass through unchanged, and null passes through as null.
            if (double.TryParse(name, out _))
            {
                return string.Empty;
            }

            return name;
        }

        public static double ResolveUsedAmount(string name)
        {
            try
            {
                // Null converts to 0, and non-numeric text reaches the catch, which also gives 0.
                return Convert.ToDouble(name, CultureInfo.InvariantCulture);
            }
            catch (FormatException)
            {
                return 0;
            }
        }

        public static bool ResolveUnlimitedType(string name)
        {
            return name?.ToLower() == "unlimited";
        }

        public static bool ResolveLitVideoType(string name)
        {
            return name?.ToLower() == "up to 50gb lit video available";
        }

        public static DateTime ResolveStringToDate(string name)
        {
            // Needs at least four space-separated words. Words 2, 1 and 3 (zero-based) are
            // rejoined in that order and parsed, so fewer words throw IndexOutOfRangeException.
            var components = name?.Split(' ');

            if (components != null)
            {
                return DateTime.Parse(components[2] + " " + components[1] + " " + components[3], CultureInfo.InvariantCulture);
            }

            return DateTime.Parse("1 Jan 1970", CultureInfo.InvariantCulture);
        }

        public static double ResolveTotal(string name)
        {
            if (double.TryParse(name, NumberStyles.Any, CultureInfo.InvariantCulture, out var result))
            {
                return result;
            }

            // Unparsable or null text yields 1, not 0.
            return 1;
        }

        public static TrackingItemStatus ResolveTrackingItemStatusStringToEnum(string name)
        {
            if (name != null)
            {
                return TrackingItemStatus.GetStatus(name);
            }

            return TrackingItemStatus.UNKNOWN;
        }
    }
}
