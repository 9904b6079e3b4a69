/*
 * Lists email subject categories, and each member carries a FriendlyName attribute with its
 * display text.
 */
namespace IxteRia.Mobile.Models.MADModels.Enumerations
{
	public enum GetHelpEmailSubjectType
	{
		/// <summary>
		/// NotApplicable is 0 and the default, and its FriendlyName text is N/A.
		/// </summary>
		[FriendlyName("N/A")] NotApplicable,

		[FriendlyName("Account / Billing Enquiry")] AccountBillingEnquiry,

		[FriendlyName("Complaints")] Complaints,

		[FriendlyName("Phone & Device Enquiry")] PhoneDeviceEnquiry,

		[FriendlyName("Press Enquiry")] PressEnquiry,

		[FriendlyName("Report Fraud")] ReportFraud,

		[FriendlyName("Sales Enquiry")] SalesEnquiry,

		[FriendlyName("Technical Enquiry")] TechnicalEnquiry,

		[FriendlyName("Website Feedback")] WebsiteFeedback
	}
}
