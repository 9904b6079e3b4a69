/*
 * Carries the parameters of a payment or purchase between pages. Each static factory fills only
 * the fields that its purchase type needs and leaves the rest at their defaults, so consumers
 * should read fields according to PurchaseType.
 */
using System;
using IxteRia.Mobile.Models.MADModels.Enumerations;

namespace IxteRia.Mobile.Models.MADModels.Navigation
{
    public class PaymentNavigation
    {
        public PaymentNavigation()
        {

        }

        public PurchaseType PurchaseType { get; set; }

        public double RandAmountOutstanding { get; set; }

        public string Title { get; set; }

        public double PaymentAmount { get; set; }

        public string AccountNumber { get; set; }

        public string Stack { get; set; }

        public string Type { get; set; }

        public string Msisdn { get; set; }

        public string SpCode { get; set; }

        public string Product { get; set; }

        public string TiUsername { get; set; }

        public string BundleName { get; set; }

        public string BundleType { get; set; }

        public string Description { get; set; }

        public string TelNumber { get; set; }

        /// <summary>
        /// Only the bill and bundle factories accept this flag; the other factories leave it false.
        /// </summary>
        public bool IsCreditCardPurchase { get; set; }

        /// <summary>
        /// Bill payment: sets PurchaseType to PayBill, stores the account details and the
        /// outstanding rand amount as given, and uses a fixed title. PaymentAmount stays 0.
        /// </summary>
        public static PaymentNavigation CreatePayBillRequest(string accountNumber, string stack, string type, double randAmountOutstanding, bool isCreditCardPurchase = false)
        {
            return new PaymentNavigation
            {
                PurchaseType = PurchaseType.PayBill,
                AccountNumber = accountNumber,
                Stack = stack,
                Type = type,
                RandAmountOutstanding = randAmountOutstanding,
                Title = "Card Payment",
                IsCreditCardPurchase = isCreditCardPurchase
            };
        }
        public static PaymentNavigation CreateBundlePurchaseRequest(string msisdn, string spCode, string bundleName, string bundleType = "Bundle", bool isCreditCardPurchase = false)
        {
            var paymentNavigation = new PaymentNavigation
            {
                PurchaseType = PurchaseType.Bundles,
                Msisdn = msisdn,
                SpCode = spCode,
                BundleName = bundleName,
                BundleType = bundleType,
                IsCreditCardPurchase = isCreditCardPurchase
            };
            // ToLower uses the current culture. The null-conditional operator makes a null
            // bundleType fail every comparison, so it falls through to the else branch.
            if (bundleType?.ToLower() == "airtime")
            {
                paymentNavigation.Title = "Airtime";
                // Unlike the other branches, this description has no trailing article.
                paymentNavigation.Description = "You are about to purchase";
            }
            else if (bundleType?.ToLower() == "sms/mms bundle")
            {
                // Appends "s" to the caller's own text, keeping its casing, so "SMS/MMS Bundle"
                // gives the title "SMS/MMS Bundles".
                paymentNavigation.Title = bundleType + "s";
                paymentNavigation.Description = "You are about to purchase a";
            }
            else if (bundleType?.ToLower() == "data bundle")
            {
                paymentNavigation.Title = bundleType + "s";
                paymentNavigation.Description = "You are about to purchase a";
            }
            else
            {
                // Any other type, including the default "Bundle", is used as the title unchanged.
                // A null type leaves Title null, while BundleType is set to an empty string.
                paymentNavigation.Title = bundleType;
                paymentNavigation.Description = "You are about to purchase a";
                paymentNavigation.BundleType = bundleType ?? "";
            }

            return paymentNavigation;
        }

        /// <summary>
        /// PaymentAmount is the given value times 100, so 12.5 gives 1250. TiUsername holds the
        /// supplied user name.
        /// </summary>
        public static PaymentNavigation CreateISPTopUpRequest(string tiUserName, string product, double centsAmountOutstanding)
        {
            return new PaymentNavigation
            {
                PurchaseType = PurchaseType.ISPTopUp,
                Product = product,
                TiUsername = tiUserName,
                PaymentAmount = centsAmountOutstanding * 100,
                Title = "Topup online"
            };
        }

        /// <summary>
        /// Same shape as the ISP top-up and differs only in PurchaseType; here too 40 becomes 4000.
        /// </summary>
        public static PaymentNavigation CreateFLLATopupRequest(string FLLAUserName, string product, double centsAmountOutstanding)
        {
            return new PaymentNavigation
            {
                PurchaseType = PurchaseType.FLLATopup,
                Product = product,
                TiUsername = FLLAUserName,
                PaymentAmount = centsAmountOutstanding * 100,
                Title = "Topup online"
            };
        }

        /// <summary>
        /// The amount is stored as given, without the scaling that the two top-up factories apply.
        /// </summary>
        public static PaymentNavigation CreateAirtimePurchaseRequest(string telNumber, double centsAmountOutstanding)
        {
            return new PaymentNavigation
            {
                PurchaseType = PurchaseType.Airtime,
                PaymentAmount = centsAmountOutstanding,
                TelNumber = telNumber,
                Title = "Purchase Airtime"
            };
        }
    }
}
