namespace IxteRia.Mobile.Controls
{
	///<summary>
	/// Expand status of the control
	///</summary>
	public enum ExpandStatus
	{
		///<summary>
		/// In the process of expanding
		///</summary>
		Expanding,

		///<summary>
		/// Expanded
		///</summary>
		Expanded,

		///<summary>
		/// In the process of collapsing
		///</summary>
		Collapsing,

		///<summary>
		/// Collapsed
		///</summary>
		Collapsed
	}
}
