/*
 * Bindable view of one product on a customer's account: plan and phone details, identifiers,
 * security level and usage figures. The usage amounts feed a computed remaining percentage, and a
 * flag records whether the friendly name was edited. Stored properties go through SetProperty,
 * which raises PropertyChanged only when a value changes. The computed percentage has no setter
 * and is refreshed for views only when HasNoFreeResources is assigned, so that assignment should
 * come after the amounts and IsUnlimited are set.
 */
using System;
using System.Collections.ObjectModel;
using IxteRia.Mobile.Models.MADModels.Enumerations;
using IxteRia.Mobile.Models.MADModels.Responses;
using MvvmHelpers;

namespace IxteRia.Mobile.Models.ViewModels
{
    public class MyProductItemViewModel : BaseViewModel
    {
        string _planName;
        public string PlanName
        {
            get { return _planName; }
            set
            {
                SetProperty(ref _planName, value);
            }
        }


        /// <summary>
        /// Any real change of FriendlyName sets HasFriendlyNameChanged to true, including the first
        /// assignment from null when the item is filled. Setting the same value again leaves the
        /// flag alone. Nothing in this class resets it to false; only an outside assignment clears
        /// it.
        /// </summary>
        string _friendlyName;
        public string FriendlyName
        {
            get { return _friendlyName; }
            set
            {
                if (SetProperty(ref _friendlyName, value))
                    HasFriendlyNameChanged = true;
            }
        }

        string _phoneNumber;
        public string PhoneNumber
        {
            get { return _phoneNumber; }
            set
            {
                SetProperty(ref _phoneNumber, value);
            }
        }



        string _customerId;
        public string CustomerId
        {
            get { return _customerId; }
            set
            {
                SetProperty(ref _customerId, value);
            }
        }

        string _banNumber;
        public string BanNumber
        {
            get { return _banNumber; }
            set
            {
                SetProperty(ref _banNumber, value);
            }
        }


        /// <summary>
        /// ProductType and PlanType are enums, so an unset value holds the enum's zero value.
        /// </summary>
        ProductType _productType;
        public ProductType ProductType
        {
            get { return _productType; }
            set
            {
                SetProperty(ref _productType, value);
            }
        }

        string _source;
        public string Source
        {
            get { return _source; }
            set
            {
                SetProperty(ref _source, value);
            }
        }



        string _contactId;
        public string ContactId
        {
            get { return _contactId; }
            set
            {
                SetProperty(ref _contactId, value);
            }
        }

        double _usedAmount;
        public double UsedAmount
        {
            get { return _usedAmount; }
            set
            {
                SetProperty(ref _usedAmount, value);
            }
        }

        double _remainingAmount;
        public double RemainingAmount
        {
            get { return _remainingAmount; }
            set
            {
                SetProperty(ref _remainingAmount, value);
            }
        }

        double _totalAmount;
        public double TotalAmount
        {
            get { return _totalAmount; }
            set
            {
                SetProperty(ref _totalAmount, value);
            }
        }

        string _measure;
        public string Measure
        {
            get { return _measure; }
            set
            {
                SetProperty(ref _measure, value);
            }
        }

        int _count;
        public int Count
        {
            get { return _count; }
            set
            {
                SetProperty(ref _count, value);
            }
        }

        string _productId;
        public string ProductId
        {
            get { return _productId; }
            set
            {
                SetProperty(ref _productId, value);
            }
        }


        string _securityLevel;
        public string SecurityLevel
        {
            get { return _securityLevel; }
            set
            {
                SetProperty(ref _securityLevel, value);
            }
        }



        string _securityFriendlyName;
        public string SecurityFriendlyName
        {
            get { return _securityFriendlyName; }
            set
            {
                SetProperty(ref _securityFriendlyName, value);
            }
        }
        PlanType _planType;
        public PlanType PlanType
        {
            get { return _planType; }
            set
            {
                SetProperty(ref _planType, value);
            }
        }

        DateTime _expiryDate;
        public DateTime ExpiryDate
        {
            get { return _expiryDate; }
            set
            {
                SetProperty(ref _expiryDate, value);
            }
        }

        /// <summary>
        /// Balances is replaced as a whole collection. SetProperty notices a new collection object,
        /// while items added to the same collection raise only the collection's own events.
        /// </summary>
        ObservableCollection<GetBalanceResponse.Balance> _balances;
        public ObservableCollection<GetBalanceResponse.Balance> Balances
        {
            get { return _balances; }
            set
            {
                SetProperty(ref _balances, value);
            }
        }



        bool _isUnlimited;
        public bool IsUnlimited
        {
            get { return _isUnlimited; }
            set
            {
                SetProperty(ref _isUnlimited, value);
            }
        }

        /// <summary>
        /// Returns 100 for unlimited products without reading the amounts. Otherwise it floors
        /// RemainingAmount over TotalAmount as a percentage: 37.5 of 150 gives 25, and 149 of 150
        /// gives 99.33, floored to 99. The result is not clamped, so amounts outside 0 to
        /// TotalAmount give values below 0 or above 100.
        /// </summary>
        public int RemainingMinutesPercentage
        {
            get
            {
                if (IsUnlimited)
                {
                    return 100;
                }
                var percent = Math.Floor((RemainingAmount / TotalAmount) * 100);
                return (int)percent;
            }
        }

        /// <summary>
        /// Starts true, so a new item reads as having no free resources until something sets it
        /// false.
        /// </summary>
        bool _hasNoFreeResources = true;
        public bool HasNoFreeResources
        {
            get { return _hasNoFreeResources; }
            set
            {
                SetProperty(ref _hasNoFreeResources, value);
                // Raised even when the flag did not change, because RemainingMinutesPercentage has
                // no setter of its own to notify bound views.
                OnPropertyChanged(nameof(RemainingMinutesPercentage));
            }
        }

        /// <summary>
        /// Set true by the FriendlyName setter; otherwise it changes only by direct assignment.
        /// </summary>
        bool _hasFriendlyNameChanged;
        public bool HasFriendlyNameChanged
        {
            get { return _hasFriendlyNameChanged; }
            set 
            { 
                SetProperty(ref _hasFriendlyNameChanged, value);
            }
        }
    }
}
