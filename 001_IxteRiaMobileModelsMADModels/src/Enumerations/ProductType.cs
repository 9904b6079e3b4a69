/*
 * Product kinds with Unknown at 0; Fixed aliases FixedLine, sharing value 2.
 */
namespace IxteRia.Mobile.Models.MADModels.Enumerations
{
	public enum ProductType
	{
		Unknown,
		Mobile,
		FixedLine,
		FixedLineLookAlike,
		ISP,
		Integrated,
		Voice,
		LTE,
		Fixed = FixedLine
	}
}
