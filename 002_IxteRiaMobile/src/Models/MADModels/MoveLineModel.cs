/*
 * Holds two bindable models for moving a line. The first holds the target address, location,
 * coverage detail, affected products, move date, self-install choice, a success flag and a
 * reference number. The second describes one product line within that move. Both inherit
 * BaseViewModel, so each setter goes through SetProperty, which stores the value and raises a
 * property-changed notification only when the new value differs from the old one.
 */
using System;
using MvvmHelpers;
using System.Collections.ObjectModel;

namespace IxteRia.Mobile.Models.MADModels
{
    public class MoveLineModel : BaseViewModel
    {
        string _toAddress;
        public string ToAddress
        {
            get => _toAddress;
            set => SetProperty(ref _toAddress, value);
        }

        LatLong _latLong;
        public LatLong LatLong
        {
            get => _latLong;
            set => SetProperty(ref _latLong, value);
        }

        CoverageDetail _coverageDetail;
        public CoverageDetail CoverageDetail
        {
            get => _coverageDetail;
            set => SetProperty(ref _coverageDetail, value);
        }

        /// <summary>
        /// Starts null, so a caller must assign a collection before adding products. Replacing the
        /// collection raises a change for Products. Adding or removing items notifies through the
        /// ObservableCollection itself.
        /// </summary>
        ObservableCollection<MoveLineProductItemViewModel> _products;
        public ObservableCollection<MoveLineProductItemViewModel> Products
        {
            get => _products;
            set => SetProperty(ref _products, value);
        }

        DateTime _moveDate;
        public DateTime MoveDate
        {
            get => _moveDate;
            set => SetProperty(ref _moveDate, value);
        }

        bool _selfInstall;
        public bool SelfInstall
        {
            get => _selfInstall;
            set => SetProperty(ref _selfInstall, value);
        }

        bool _wasSuccessful;
        public bool WasSuccessful
        {
            get => _wasSuccessful;
            set => SetProperty(ref _wasSuccessful, value);
        }

        string _referenceNumber;
        public string ReferenceNumber
        {
            get => _referenceNumber;
            set => SetProperty(ref _referenceNumber, value);
        }
    }

    public class MoveLineProductItemViewModel : BaseViewModel
    {
        string _typeName;
        public string TypeName 
        { 
            get => _typeName;
            set => SetProperty(ref _typeName, value);
        }

        string _phoneNumber;
        public string PhoneNumber
        {
            get => _phoneNumber;
            set => SetProperty(ref _phoneNumber, value);
        }

        /// <summary>
        /// Each product line carries its own IsMoving flag, so lines can be included or left out of
        /// the move one by one.
        /// </summary>
        bool _isMoving;
        public bool IsMoving
        {
            get => _isMoving;
            set => SetProperty(ref _isMoving, value);
        }
    }
}
