/*
 * Adds a success flag to a payment's parameters so that the result page can show the outcome.
 */
using System;
namespace IxteRia.Mobile.Models.MADModels.Navigation
{
    public class PaymentResultNavigation : PaymentNavigation
    {
        /// <summary>
        /// Leaves every field at its default, so IsSuccess is false.
        /// </summary>
        public PaymentResultNavigation()
        {
        }
        /// <summary>
        /// Copies most fields from the given request. Description, BundleType, TelNumber and
        /// IsCreditCardPurchase are not copied and stay at their defaults. A null request throws
        /// NullReferenceException.
        /// </summary>
        public PaymentResultNavigation(bool isSuccess, PaymentNavigation paymentNavigation)
        {
            IsSuccess = isSuccess;
            RandAmountOutstanding = paymentNavigation.RandAmountOutstanding;
            PaymentAmount = paymentNavigation.PaymentAmount;
            AccountNumber = paymentNavigation.AccountNumber;
            Stack = paymentNavigation.Stack;
            Type = paymentNavigation.Type;
            Title = paymentNavigation.Title;
            PurchaseType = paymentNavigation.PurchaseType;
            Msisdn = paymentNavigation.Msisdn;
            SpCode = paymentNavigation.SpCode;
            Product = paymentNavigation.Product;
            TiUsername = paymentNavigation.TiUsername;
            BundleName = paymentNavigation.BundleName;
        }

        public bool IsSuccess { get; set; }
    }
}
