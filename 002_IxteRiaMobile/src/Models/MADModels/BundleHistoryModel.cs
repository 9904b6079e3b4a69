/*
 * Plain record of one bundle usage event: product type, usage type, cost and time. Its properties
 * use explicit backing fields but, unlike the BaseViewModel classes here, raise no change notices.
 */
using System;

namespace IxteRia.Mobile.Models.MADModels
{
    public class BundleHistoryModel
    {
        private string _productType;
        public string ProductType
        {
            get { return _productType; }
            set { _productType = value; }
        }

        private string _usageType;
        public string UsageType
        {
            get { return _usageType; }
            set { _usageType = value; }
        }

        private double _cost;
        public double Cost
        {
            get { return _cost; }
            set { _cost = value; }
        }

        private DateTime _usageDateTime;
        public DateTime UsageDateTime
        {
            get { return _usageDateTime; }
            set { _usageDateTime = value; }
        }
    }
}
