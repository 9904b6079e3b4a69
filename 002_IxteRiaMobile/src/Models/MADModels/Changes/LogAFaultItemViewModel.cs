/*
 * Bindable item that carries a supplier id and two display names, each stored through SetProperty
 * so that bindings see changes.
 */
using MvvmHelpers;

namespace IxteRia.Mobile.Models.MADModels.Changes
{
    public class LogAFaultItemViewModel : BaseViewModel
    {
        #region Private fields

        private string _supplierId;
        private string _productFriendlyName;
        private string _customerFriendlyName;

        #endregion

        /// <summary>
        /// Copies the three values through the setters, so the new item does not depend on the
        /// source after construction. A null argument throws NullReferenceException.
        /// </summary>
        public LogAFaultItemViewModel(LogAFaultItemViewModel logAFaultItemViewModel)
        {
            SupplierId = logAFaultItemViewModel.SupplierId;
            ProductFriendlyName = logAFaultItemViewModel.ProductFriendlyName;
            CustomerFriendlyName = logAFaultItemViewModel.CustomerFriendlyName;
        }

        /// <summary>
        /// The parameterless form leaves all three values null until they are set.
        /// </summary>
        public LogAFaultItemViewModel()
        {
        }
        public string SupplierId
        {
            get
            {
                return _supplierId;
            }

            set
            {
                // Bindings are notified only when the id actually changes.
                SetProperty(ref _supplierId, value, nameof(SupplierId));
            }
        }

        public string ProductFriendlyName
        {
            get { return _productFriendlyName; }

            set { SetProperty(ref _productFriendlyName, value, nameof(ProductFriendlyName)); }
        }

        public string CustomerFriendlyName
        {
            get { return _customerFriendlyName; }

            set { SetProperty(ref _customerFriendlyName, value, nameof(CustomerFriendlyName)); }
        }
    }
}
