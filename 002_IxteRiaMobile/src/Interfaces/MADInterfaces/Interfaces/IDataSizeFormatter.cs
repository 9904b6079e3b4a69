/*
 * Contract for turning raw values into readable sizes and units. Results are bounded by DataSizes
 * starting and maximum units, B to TB by default, and by a decimal-place count that defaults to
 * zero.
 */
using static ZentaNo.Helpers.DataSizeFormatter;

namespace IxteRia.Mobile.Interfaces.MADInterfaces.Interfaces
{
    public interface IDataSizeFormatter
    {
        /// <summary>
        /// fileSize is passed by ref, so the caller gets the scaled number back in that variable
        /// while the chosen unit is returned.
        /// </summary>
        DataSizes GetLargestDataSizeAndUnitOfMeasurement(ref double fileSize, int decimalPlaces = 0, DataSizes startingSize = DataSizes.B, DataSizes maxEndingSize = DataSizes.TB);
        double GetFormattedDataSize(double value, int decimalPlaces = 0, DataSizes maxEndingSize = DataSizes.TB);
        DataSizes GetLargestUnitOfMeasurement(double value, int decimalPlaces = 0);
        string ToPrettyByteSize(double value, int decimalPlaces = 0, DataSizes startingSize = DataSizes.B, DataSizes maxEndingSize = DataSizes.TB, bool showUnit = true);
        double GetFormattedMinutesAndSeconds(double value, string unit, int decimalPlaces = 0);
        string GetLargestTimeSizeAndUnitOfMeasurement(double value, string unit);
    }
}
