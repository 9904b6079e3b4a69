/*
 * Keys for link destinations, such as bill explainers for mobile, home and business, FAQ, chat,
 * store finder, coverage, roaming status and terms. The 22 values run from 0 to 21 in declaration
 * order.
 */
namespace IxteRia.Mobile.Models.Enums
{
    public enum WebViewLink
    {
        UnderstandingYourBillMobile, 
        UnderstandingYourBillHome, 
        UnderstandingYourBillBusiness, 
        FAQ, 
        ChatToAgent, 
        Community, 
        FindAStore, 
        CheckCoverage, 
        WiFiHotspots, 
        ViewInternationalRoamingStatus,
        TermsAndConditions,
        DeviceSupportUrl,
        CustomUrl,
        BuyMinutes,
        EmailUs,
        PhoneUs,
        Shop,
        CancelService,
        SupportndDownloads,
        Accounts,
        DeviceSetup,
        Troubleshoot
    }
}
