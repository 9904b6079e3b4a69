namespace IxteRia.Mobile.Controls
{
    ///<summary>
    /// How errors should be displayed
    ///</summary>
    public enum ErrorDisplay
    {
        ///<summary>
        /// Underline
        ///</summary>
        Underline,
        ///<summary>
        /// None
        ///</summary>
        None
    }
}
