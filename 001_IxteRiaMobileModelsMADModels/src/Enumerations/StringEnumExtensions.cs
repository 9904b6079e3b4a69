using System;

namespace IxteRia.Mobile.Models.MADModels.Enumerations
{
    /// <summary>
    /// Conversions between the back end's texts and the enums above.
    /// </summary>
    public static class StringEnumExtensions
    {
        public static MultiSimStatus ToMultiSimStatus(this string status)
        {
            return Enum.TryParse(status?.Replace(" ", ""), true, out MultiSimStatus result) ? result : MultiSimStatus.Unknown;
        }

        public static FeasibilityMatrixItem ToFeasibilityMatrix(this string option)
        {
            return Enum.TryParse(option, true, out FeasibilityMatrixItem result) ? result : FeasibilityMatrixItem.Unknown;
        }

        /// <summary>
        /// The service name as the back end writes it: words separated by spaces.
        /// </summary>
        public static string ToServiceStringName(this ServiceName serviceName)
        {
            return serviceName.ToString().Replace('_', ' ');
        }
    }
}
