/*
 * Bindable summary of one tracking category: title, counts of positive and negative items, last
 * activity, icon and the detail items, plus whether retrieval succeeded and an error text. Every
 * property except Documentnumber is stored through SetProperty and raises change notification.
 */
using System;
using System.Collections.ObjectModel;
using MvvmHelpers;
using IxteRia.Mobile.Models.MADModels.Enumerations;

namespace IxteRia.Mobile.Models.MADModels.Navigation
{
    public class TrackItemNavigation : BaseViewModel
    {
        #region Private fields
        private string _title;
        private string _subTitle;
        private int _totalCount;
        private int _negativeCount;
        private string _negativeDescription;
        private int _positiveCount;
        private string _positiveDescription;
        private DateTime _lastActivityDate;
        private string _imageName;
        private ObservableCollection<TrackItemDetailNavigation> _detailItems;
        private bool _hideDate;
        private bool _successfullyRetrieved;
        private string _errorMessageFriendlyName;

        #endregion

        #region Public Properties
        public string Title
        {
            get { return _title; }

            set { SetProperty(ref _title, value, nameof(Title)); }
        }

        public string SubTitle
        {
            get { return _subTitle; }

            set { SetProperty(ref _subTitle, value, nameof(SubTitle)); }
        }

        /// <summary>
        /// TotalCount, PositiveCount and NegativeCount are set separately, and nothing here keeps
        /// the total equal to the sum of the other two.
        /// </summary>
        public int TotalCount
        {
            get { return _totalCount; }

            set { SetProperty(ref _totalCount, value, nameof(TotalCount)); }

        }

        /// <summary>
        /// An auto-property, so a change after binding does not refresh the view.
        /// </summary>
        public string Documentnumber { get; set; }

        public int NegativeCount
        {
            get { return _negativeCount; }

            set { SetProperty(ref _negativeCount, value, nameof(NegativeCount)); }
        }

        public string NegativeDescription
        {
            get { return _negativeDescription; }

            set { SetProperty(ref _negativeDescription, value, nameof(NegativeDescription)); }
        }

        public int PositiveCount
        {
            get { return _positiveCount; }

            set { SetProperty(ref _positiveCount, value, nameof(PositiveCount)); }
        }

        public string PositiveDescription
        {
            get { return _positiveDescription; }

            set { SetProperty(ref _positiveDescription, value, nameof(PositiveDescription)); }
        }

        /// <summary>
        /// Holds DateTime.MinValue until it is set.
        /// </summary>
        public DateTime LastActivityDate
        {
            get { return _lastActivityDate; }

            set { SetProperty(ref _lastActivityDate, value, nameof(LastActivityDate)); }
        }

        /// <summary>
        /// Stored rather than derived, unlike the detail item's ImageName, which comes from its
        /// TrackType.
        /// </summary>
        public string ImageName
        {
            get { return _imageName; }

            set { SetProperty(ref _imageName, value, nameof(ImageName)); }
        }
        /// <summary>
        /// Null until it is assigned. Replacing the collection notifies DetailItems; adding or
        /// removing items in the same collection is announced by the ObservableCollection itself,
        /// not by this property.
        /// </summary>
        public ObservableCollection<TrackItemDetailNavigation> DetailItems
        {
            get { return _detailItems; }

            set { SetProperty(ref _detailItems, value, nameof(DetailItems)); }
        }

        public bool HideDate
        {
            get { return _hideDate; }

            set { SetProperty(ref _hideDate, value, nameof(HideDate)); }
        }

        /// <summary>
        /// Starts false until a caller sets it. ErrorMessageFriendlyName is stored separately and
        /// is not cleared when this becomes true.
        /// </summary>
        public bool SuccessfullyRetrieved
        {
            get { return _successfullyRetrieved; }
            set { SetProperty(ref _successfullyRetrieved, value, nameof(SuccessfullyRetrieved)); }
        }

        public string ErrorMessageFriendlyName
        {
            get { return _errorMessageFriendlyName; }

            set { SetProperty(ref _errorMessageFriendlyName, value, nameof(ErrorMessageFriendlyName)); }
        }

        #endregion

    }
}
