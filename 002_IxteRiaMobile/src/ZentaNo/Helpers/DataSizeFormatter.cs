/*
 * Scales a size up through KB, MB, GB and TB by repeated division by 1024, then truncates it to a
 * chosen number of decimals. The public size helpers all call
 * GetLargestDataSizeAndUnitOfMeasurement on a local copy of the value. They return the scaled
 * number, the unit, or both as text. Two further helpers turn seconds into minutes.
 */
using System;
using IxteRia.Mobile.Interfaces.MADInterfaces.Interfaces;

namespace ZentaNo.Helpers
{
    public class DataSizeFormatter : IDataSizeFormatter
    {
        private const int OneKb = 1024;

        /// <summary>
        /// get the ref fileSize to the largest size already converted to the proper unit of measurement
        /// </summary>
        /// <param name="fileSize">ref fileSize in bytes to be evaluated for the largest size</param>
        /// <param name="decimalPlaces">maximum decimal places to show in the formatted filesize</param>
        public DataSizes GetLargestDataSizeAndUnitOfMeasurement(ref double fileSize,
                                      int decimalPlaces = 0,
                                      DataSizes startingSize = DataSizes.B, DataSizes maxEndingSize = DataSizes.TB)
        {
            var selectedSize = startingSize;

            // Stops once the value drops below 1024 or the unit reaches maxEndingSize. For
            // example, 1,536,000 B becomes 1500 KB, then 1.46484375 MB.
            while (fileSize >= OneKb && selectedSize < maxEndingSize)
            {
                fileSize = fileSize / OneKb;
                selectedSize += 1;
            }

            // A result still in bytes is always a whole number, whatever decimalPlaces asked for;
            // a start above B keeps its decimals even when no division happens.
            if (selectedSize == DataSizes.B)
            {
                decimalPlaces = 0;
            }

            //truncate any decimals(bytes) to the set decimalPlaces
            var decimalRatio = Math.Pow(10, decimalPlaces);

            // Floor truncates rather than rounds: 1.46484375 with one decimal gives
            // Floor(14.648...) = 14, so the result is 1.4.
            fileSize = Math.Floor(fileSize * decimalRatio);
            fileSize = fileSize / decimalRatio;
            return selectedSize;
        }

        public double GetFormattedDataSize(double value,
                                      int decimalPlaces = 0,
                                      DataSizes maxEndingSize = DataSizes.TB)
        {
            var fileSize = value;

            // Only the scaled number is kept here, so the chosen unit is lost to the caller.
            GetLargestDataSizeAndUnitOfMeasurement(ref fileSize, decimalPlaces, DataSizes.B, maxEndingSize);

            return fileSize;
        }

        public DataSizes GetLargestUnitOfMeasurement(double value,
                                       int decimalPlaces = 0)
        {
            var fileSize = value;

            return GetLargestDataSizeAndUnitOfMeasurement(ref fileSize, decimalPlaces);
        }

        public string ToPrettyByteSize(double value,
                                       int decimalPlaces = 0,
                                       DataSizes startingSize = DataSizes.B,
                                       DataSizes maxEndingSize = DataSizes.TB,
                                       bool showUnit = true)
        {

            var fileSize = value;

            var selectedSize = GetLargestDataSizeAndUnitOfMeasurement(ref fileSize, decimalPlaces, startingSize, maxEndingSize);

            // The enum name is the unit text, as in "1.4 MB"; the number is formatted with the
            // current culture.
            return showUnit ? $"{fileSize} {selectedSize}" : fileSize.ToString();
        }
        public string GetLargestTimeSizeAndUnitOfMeasurement(double value, string unit)
        {
            // Minutes are used only when the unit is "SECONDS" in any letter case and the value is
            // 60 or more; for example, 90 gives "1.5 min". A null or other unit falls through to
            // "sec".
            if (unit?.ToUpper() == "SECONDS" && value >= 60)
                return $"{Math.Round((value / 60), 1)} min";
            return $"{value} sec";
        }
        public double GetFormattedMinutesAndSeconds(double value, string unit, int decimalPlaces = 0)
        {
            // Seconds are divided by 60 whatever their size; 30 with no decimals is 0.5, and
            // Math.Round's default to-even rule gives 0.
            if (unit?.ToUpper() == "SECONDS")
                return Math.Round(value / 60, decimalPlaces);

            return Math.Round(value, decimalPlaces);
        }

        public enum DataSizes { B, KB, MB, GB, TB }
    }

}
