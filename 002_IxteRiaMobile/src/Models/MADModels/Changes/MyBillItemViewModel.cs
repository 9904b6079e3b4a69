/*
 * Bindable bill entry for a list: identifiers, amount, status and product details, with two rules
 * on top of the stored values. Title falls back to BanOrCrmFaId when no title has been set.
 * Changing Status also notifies FriendlyStatus, whose text comes from the status enum's
 * description. AssociatedServiceList and AccountBalance are plain properties that raise no
 * notification.
 */
using System.Collections.Generic;
using MvvmHelpers;
using Newtonsoft.Json;
using IxteRia.Mobile.Models;
using IxteRia.Mobile.Models.MADModels.Enumerations;
using IxteRia.Mobile.Models.MADModels.Responses;

namespace IxteRia.Mobile.Models.MADModels.Changes
{
    public class MyBillItemViewModel : BaseViewModel
    {
        private int _itemID;
        private string _crmCustomerId;
        private string _title;
        private BillItemStatus _status;
        private string _banOrCrmFaId;
        private double _amount;
        private string _banNumber;
        private string _source;
        private string _contactId;
        private string _domainIndicator;
        private AccountType _accountType;
        private string _planName;
        private ProductType _productType;
        private bool _isMobile;

        /// <summary>
        /// Null until it is assigned; no list is created here.
        /// </summary>
        public List<GetCustomerAssociatedServicesResponse.AssociatedServices> AssociatedServiceList { get; set; }
        public AccountBalance AccountBalance { get; set; }

        public int ItemID
        {
            get
            {
                return _itemID;
            }
            set
            {
                SetProperty(ref _itemID, value, nameof(ItemID));
            }
        }

        public string CrmCustomerId
        {
            get { return _crmCustomerId; }
            set { SetProperty(ref _crmCustomerId, value, nameof(CrmCustomerId)); }
        }

        /// <summary>
        /// Returns _title unless it is null or empty, in which case BanOrCrmFaId is shown: with
        /// Title "" and BanOrCrmFaId "12345" the getter returns "12345".
        /// </summary>
        public string Title
        {
            get
            {
                if (string.IsNullOrEmpty(_title))
                {
                    return _banOrCrmFaId;
                }
                return _title;

            }
            // Only Title is notified here. Setting BanOrCrmFaId later raises no Title change, so a
            // bound fallback label does not refresh on that change alone.
            set { SetProperty(ref _title, value, nameof(Title)); }
        }


        public BillItemStatus Status
        {
            get { return _status; }
            set
            {
                // SetProperty returns true only when the value changed, so FriendlyStatus is
                // announced again only for real status changes and not when the same value is
                // assigned twice.
                if (SetProperty(ref _status, value, nameof(Status)))
                {
                    OnPropertyChanged(nameof(FriendlyStatus));
                }
            }
        }

        /// <summary>
        /// Derived from Status through EnumHelper on each read. It has no backing field and no
        /// setter.
        /// </summary>
        public string FriendlyStatus
        {
            get
            {
                return EnumHelper<BillItemStatus>.GetDescription(Status);
            }
        }

        public string BanOrCrmFaId
        {
            get { return _banOrCrmFaId; }
            // This value is also the fallback text for Title.
            set { SetProperty(ref _banOrCrmFaId, value, nameof(BanOrCrmFaId)); }
        }

        public double Amount
        {
            get { return _amount; }
            set { SetProperty(ref _amount, value, nameof(Amount)); }
        }

        public string BanNumber
        {
            get
            {
                return _banNumber;
            }
            set
            {
                SetProperty(ref _banNumber, value, nameof(BanNumber));
            }
        }

        public string Source
        {
            get
            {
                return _source;
            }
            set
            {
                SetProperty(ref _source, value, nameof(Source));
            }
        }

        public string ContactId
        {
            get
            {
                return _contactId;
            }
            set
            {
                SetProperty(ref _contactId, value, nameof(ContactId));
            }
        }

        public string DomainIndicator
        {
            get
            {
                return _domainIndicator;
            }
            set
            {
                SetProperty(ref _domainIndicator, value, nameof(DomainIndicator));
            }
        }

        public AccountType AccountType
        {
            get
            {
                return _accountType;
            }
            set
            {
                SetProperty(ref _accountType, value, nameof(AccountType));
            }
        }

        public string PlanName
        {
            get
            {
                return _planName;
            }
            set
            {
                SetProperty(ref _planName, value, nameof(PlanName));
            }
        }

        /// <summary>
        /// The enum default applies until it is set. It is separate from IsMobileType, and nothing
        /// here keeps the two consistent.
        /// </summary>
        public ProductType ProductType
        {
            get
            {
                return _productType;
            }
            set
            {
                SetProperty(ref _productType, value, nameof(ProductType));
            }
        }


        /// <summary>
        /// Backed by _isMobile. The notified name is IsMobileType, which matches the property and
        /// not the field.
        /// </summary>
        public bool IsMobileType
        {
            get
            {
                return _isMobile;
            }
            set
            {
                SetProperty(ref _isMobile, value, nameof(IsMobileType));
            }
        }
    }
}
