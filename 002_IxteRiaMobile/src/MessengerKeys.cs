/*
 * Groups fixed string values as static readonly fields for use as shared keys.
 */
namespace IxteRia.Mobile
{
    public static class MessengerKeys
    {
        public static readonly string ChangeSelectedTabbedPage = "ChangeSelectedTabbedPage";
        public static readonly string ChangeCommandCentrePage = "ChangeCommandCentrePage";
        /// <summary>
        /// The value differs from the field name, so code matching on the literal must use
        /// "ChangeView".
        /// </summary>
        public static readonly string ChangeUsageView = "ChangeView";
    }
}
