/*
 * Wraps one dispute-nature string. ToString returns it directly, so a display that uses ToString
 * shows that text, or null when unset.
 */
using System;
using IxteRia.Mobile.Models.MADModels.Enumerations;

namespace IxteRia.Mobile.Models.MADModels
{
    public class DisputeNatureModel
    {

        public String DisputeNature { get; set; }

        public override string ToString()
        {
            
            return DisputeNature;
        }

    }
}
