/*
 * Pairs a plan name with its price, stored as a double, and each setter raises a change
 * notification through SetProperty.
 */
using MvvmHelpers;

namespace IxteRia.Mobile.Models.MADModels
{
    public class MyBillFeeModel : BaseViewModel
    {
        string _planName;
        public string PlanName
        {
            get => _planName;
            set => SetProperty(ref _planName, value);
        }

        double _planPrice;
        public double PlanPrice
        {
            get => _planPrice;
            set => SetProperty(ref _planPrice, value);
        }
    }
}
