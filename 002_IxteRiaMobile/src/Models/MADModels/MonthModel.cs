/*
 * Holds a month as text and returns it from ToString for display.
 */
using IxteRia.Mobile.Models.MADModels.Enumerations;

namespace IxteRia.Mobile.Models.MADModels
{
    public class MonthModel
    {
        public string Month { get; set; }

        public override string ToString()
        {
            return Month;
        }
    }
}
