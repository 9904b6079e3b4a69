/*
 * Bindable view of one account linked to a customer, built by copying each field of a
 * GetCustomerAssociatedAccountResponse.AssociatedAccount into properties that raise change notices
 * through SetProperty. The copying constructor fills every property except Source. The empty
 * constructor leaves all of them at default values, so callers can fill them one by one. Later
 * edits, such as changing FriendlyName or Hidden, notify bound views without changing the response
 * object.
 */
using MvvmHelpers;
using Newtonsoft.Json;
using IxteRia.Mobile.Models.MADModels.Responses;
namespace IxteRia.Mobile.Models.MADModels
{
    public class CustomerAssociatedAccountsModel : BaseViewModel
    {
        /// <summary>
        /// Reads associatedAccount without a null check, so passing null throws
        /// NullReferenceException on the first assignment. Each assignment goes through the
        /// property setter, so SetProperty raises PropertyChanged for every value that differs from
        /// the default.
        /// </summary>
        public CustomerAssociatedAccountsModel(GetCustomerAssociatedAccountResponse.AssociatedAccount associatedAccount)
        {
			UserId = associatedAccount.UserId;
            Username = associatedAccount.Username;
            DocumentNumber = associatedAccount.DocumentNumber;
            CustomerName = associatedAccount.CustomerName;
            CustomerType = associatedAccount.CustomerType;
            CustomerSubType = associatedAccount.CustomerSubType;
            // The response names these CrmFinancialAccountID, CrmCustomerId and CrmContactId,
            // while this model spells them with CRM. Keep the pairs matched when adding fields.
            CRMFinancialAccountID = associatedAccount.CrmFinancialAccountID;
            BanNumber = associatedAccount.BanNumber;
            BanName = associatedAccount.BanName;
            // Converted to text with ToString because the model stores it as a string; the exact
            // text comes from the source value's own ToString.
            BanDescription = associatedAccount.BanDescription.ToString();
            DomainIndicator = associatedAccount.DomainIndicator;
            FriendlyName = associatedAccount.FriendlyName;
            Hidden = associatedAccount.Hidden;
            BanStatus = associatedAccount.BanStatus;
            Role = associatedAccount.Role;
            CustomerApprovalRequired = associatedAccount.CustomerApprovalRequired;
            CRMCustomerId = associatedAccount.CrmCustomerId;
            CRMContactId = associatedAccount.CrmContactId;
            FnCrmDateUpdated = associatedAccount.FnCrmDateUpdated;
            PreferenceId = associatedAccount.PreferenceId;
			PayType = associatedAccount.PayType;
			BilledOnCMSS = associatedAccount.BilledOnCMSS;
			ServiceNumber = associatedAccount.ServiceNumber;
        }

        /// <summary>
        /// Leaves every property at its default (null, 0 or false) for callers that assign values
        /// afterwards.
        /// </summary>
        public CustomerAssociatedAccountsModel()
        {

        }

		/// <summary>
		/// Each property keeps a private backing field so SetProperty can compare old and new
		/// values by reference argument and skip notification on equal assignments.
		/// </summary>
		private long _userId;
		public long UserId
		{
			get { return _userId; }
			set { SetProperty(ref _userId, value); }
		}

        private string _username;
        public string Username
        {
            get { return _username; }
            set { SetProperty(ref _username, value); }
        }

        private string _documentNumber;
        public string DocumentNumber
        {
            get { return _documentNumber; }
            set { SetProperty(ref _documentNumber, value); }
        }

        private string _customerName;
        public string CustomerName
        {
            get { return _customerName; }
            set { SetProperty(ref _customerName, value); }
        }

        private string _customerType;
        public string CustomerType
        {
            get { return _customerType; }
            set { SetProperty(ref _customerType, value); }
        }

        private string _customerSubType;
        public string CustomerSubType
        {
            get { return _customerSubType; }
            set { SetProperty(ref _customerSubType, value); }
        }

        private string _crmFinancialAccountID;
        public string CRMFinancialAccountID
        {
            get { return _crmFinancialAccountID; }
            set { SetProperty(ref _crmFinancialAccountID, value); }
        }

        private string _banNumber;
        public string BanNumber
        {
            get { return _banNumber; }
            set { SetProperty(ref _banNumber, value); }
        }

        private string _banName;
        public string BanName
        {
            get { return _banName; }
            set 
            { 
                SetProperty(ref _banName, value); 
            }
        }

        private string _banDescription;
        public string BanDescription
        {
            get { return _banDescription; }
            set { SetProperty(ref _banDescription, value); }
        }

        /// <summary>
        /// Source is the one property the copying constructor does not set, so it stays null until
        /// assigned separately.
        /// </summary>
        private string _source;
        public string Source
        {
            get { return _source; }
            set { SetProperty(ref _source, value); }
        }

        private string _domainIndicator;
        public string DomainIndicator
        {
            get { return _domainIndicator; }
            set { SetProperty(ref _domainIndicator, value); }
        }

        private string _friendlyName;
        public string FriendlyName
        {
            get { return _friendlyName; }
            set { SetProperty(ref _friendlyName, value); }
        }

        /// <summary>
        /// Hidden is the only bool here. Fields that look like yes/no values, such as
        /// CustomerApprovalRequired and BilledOnCMSS, are kept as strings exactly as received.
        /// </summary>
        private bool _hidden;
        public bool Hidden
        {
            get { return _hidden; }
            set { SetProperty(ref _hidden, value); }
        }


        private string _banStatus;
        public string BanStatus
        {
            get { return _banStatus; }
            set { SetProperty(ref _banStatus, value); }
        }

        private string _role;
        public string Role
        {
            get { return _role; }
            set { SetProperty(ref _role, value); }
        }

        private string _customerApprovalRequired;
        public string CustomerApprovalRequired
        {
            get { return _customerApprovalRequired; }
            set { SetProperty(ref _customerApprovalRequired, value); }
        }

         private string _crmCustomerId;
        public string CRMCustomerId
        {
            get { return _crmCustomerId; }
            set { SetProperty(ref _crmCustomerId, value); }
        }

        private string _crmContactId;
        public string CRMContactId
        {
            get { return _crmContactId; }
            set { SetProperty(ref _crmContactId, value); }
        }

        /// <summary>
        /// Stored as text, not DateTime, so no date parsing or culture rules apply in this class.
        /// </summary>
        private string _fnCrmDateUpdated;
        public string FnCrmDateUpdated
        {
            get { return _fnCrmDateUpdated; }
            set { SetProperty(ref _fnCrmDateUpdated, value); }
        }

         private string _preferenceId;
        public string PreferenceId
        {
            get { return _preferenceId; }
            set { SetProperty(ref _preferenceId, value); }
        }


		private string _payType;
		public string PayType
		{
			get { return _payType; }
			set { SetProperty(ref _payType, value); }
		}

		private string _billedOnCMSS;
		public string BilledOnCMSS
		{
			get { return _billedOnCMSS; }
			set { SetProperty(ref _billedOnCMSS, value); }
		}

		private string _serviceNumber;
		public string ServiceNumber
		{
			get { return _serviceNumber; }
			set { SetProperty(ref _serviceNumber, value); }
		}
    
    }
}
