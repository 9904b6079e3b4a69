/*
 * Carries a validation message together with two validation flags.
 */
namespace IxteRia.Mobile.Models.MADModels
{
	public class TValidationError
	{
		public string Message { get; set; }
		public bool ForceValidate { get; set; }
		public bool DoLiveValidation { get; set; }
	}
}
