using System;
using IxteRia.Mobile.Models.Enums;

// In IxteRia.Mobile.Helpers rather than Utils: TalkToUsViewModel calls ToURLLink() as an extension
// method and imports Helpers but not Utils; GetHelpViewModel imports both.
namespace IxteRia.Mobile.Helpers
{
    /// <summary>
    /// The address each help link opens: pages on the operator's site, a mailto: link for email
    /// and a tel: link for the phone line, all handed to Helper.OpenBrowser.
    /// </summary>
    public static class WebViewLinkExtension
    {
        public static string ToURLLink(this WebViewLink link)
        {
            switch (link)
            {
                case WebViewLink.Troubleshoot:
                    return "https://www.carrier.example/help/troubleshoot";
                case WebViewLink.CheckCoverage:
                    return "https://www.carrier.example/network/coverage";
                case WebViewLink.FindAStore:
                    return "https://www.carrier.example/store-locator";
                case WebViewLink.EmailUs:
                    return "mailto:customercare@carrier.example";
                case WebViewLink.PhoneUs:
                    return "tel:0105550100";
                default:
                    throw new ArgumentOutOfRangeException(nameof(link), link, "This link has no address.");
            }
        }
    }
}
