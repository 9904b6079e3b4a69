using System;
using System.Collections.Generic;
using IxteRia.Mobile.Models.Enums;
using Xamarin.Forms;

namespace IxteRia.Mobile.Models
{
    /// <summary>
    /// Used and remaining amounts of one balance (airtime, data, minutes, SMS) and its bundles.
    /// </summary>
    public class ViewDetailedUsageModel
    {
        public string Title { get; set; }

        public string Description { get; set; }

        public UsageType UsageType { get; set; }

        /// <summary>
        /// Percentage shown by the ring and progress bars.
        /// </summary>
        public double Progress { get; set; }

        public double UsedValue { get; set; }

        public string UsedText { get; set; }

        public double LeftValue { get; set; }

        public string LeftText { get; set; }

        public string Rand { get; set; }

        public double BalanceAmount { get; set; }

        public DateTime? BalanceDates { get; set; }

        public DateTime? ExpireDate { get; set; }

        public bool IsVisible { get; set; }

        public bool ShowLeftArrow { get; set; }

        public bool ShowRightArrow { get; set; }

        public Color BackgroundColor { get; set; }

        public List<ViewDetailedUsageModel> UsageBalances { get; set; }
    }
}
