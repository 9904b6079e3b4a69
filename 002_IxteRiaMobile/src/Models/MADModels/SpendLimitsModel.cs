/*
 * Holds spend-limit figures as doubles: permanent, current, used and additional amounts, each
 * notifying on change.
 */
using MvvmHelpers;

namespace IxteRia.Mobile.Models.MADModels
{
    public class SpendLimitsModel : BaseViewModel
    {
        double _permanentSpendLimit;
        public double PermanentSpendLimit
        {
            get => _permanentSpendLimit;
            set => SetProperty(ref _permanentSpendLimit, value);
        }

        /// <summary>
        /// Each value is stored as given. No relation between them, such as used staying within
        /// current, is enforced here.
        /// </summary>
        double _currentSpendLimit;
        public double CurrentSpendLimit
        {
            get => _currentSpendLimit;
            set => SetProperty(ref _currentSpendLimit, value);
        }

        double _usedSpendLimit;
        public double UsedSpendLimit
        {
            get => _usedSpendLimit;
            set => SetProperty(ref _usedSpendLimit, value);
        }

        double _additionalSpendLimit;
        public double AdditionalSpendLimit
        {
            get => _additionalSpendLimit;
            set => SetProperty(ref _additionalSpendLimit, value);
        }
    }
}
