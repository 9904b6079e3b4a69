namespace IxteRia.Mobile.Models.Enums
{
    /// <summary>
    /// Some enums to be used in building menus
    /// </summary>
    public enum TabbedPagesEnum
    {
        /// <summary>
        /// Products is 0 and Accounts is 1.
        /// </summary>
        Products, Accounts
    }
}
