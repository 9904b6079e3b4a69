namespace IxteRia.Mobile.Models.MADModels.Enumerations
{
    public enum CurrentTab
    {
        Dashboard,
        Home,
        Profile,
        Support
    }

    public static class CurrentTabExtensions
    {
        /// <summary>
        /// The text the settings store keeps for a tab.
        /// </summary>
        public static string ToStringName(this CurrentTab tab) => tab.ToString();
    }
}
