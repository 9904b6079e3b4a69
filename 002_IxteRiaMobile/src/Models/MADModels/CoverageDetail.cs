/*
 * Bindable coverage result: six flags mark which network technologies are available, and two text
 * fields give product speeds. Every setter uses SetProperty, so bound views refresh per property
 * and only on a real change. Any flag nobody assigns stays false.
 */
using MvvmHelpers;

namespace IxteRia.Mobile.Models.MADModels
{
    public class CoverageDetail : BaseViewModel
    {
        bool _prirodexMobile3GAvailable;
        public bool PrirodexMobile3GAvailable
        {
            get { return _prirodexMobile3GAvailable; }
            set { SetProperty(ref _prirodexMobile3GAvailable, value); }
        }
        bool _prirodexLTEAvailable;
        public bool PrirodexLTEAvailable
        {
            get { return _prirodexLTEAvailable; }
            set { SetProperty(ref _prirodexLTEAvailable, value); }
        }
        bool _prirodexLTEAAvailable;
        public bool PrirodexLTEAAvailable
        {
            get { return _prirodexLTEAAvailable; }
            set { SetProperty(ref _prirodexLTEAAvailable, value); }
        }
        bool _ftthAvailable;
        public bool FTTHAvailable
        {
            get { return _ftthAvailable; }
            set { SetProperty(ref _ftthAvailable, value); }
        }
        bool _vdslAvailable;
        public bool VDSLAvailable
        {
            get { return _vdslAvailable; }
            set { SetProperty(ref _vdslAvailable, value); }
        }
        bool _dslAvailable;
        public bool DSLAvailable
        {
            get { return _dslAvailable; }
            set { SetProperty(ref _dslAvailable, value); }
        }

        /// <summary>
        /// Speeds are held as text exactly as supplied. Nothing here parses them or checks them
        /// against the availability flags.
        /// </summary>
        string _productSpeed;
        public string ProductSpeed
        {
            get { return _productSpeed; }
            set { SetProperty(ref _productSpeed, value); }
        }
        string _fibreProductSpeed;
        public string FibreProductSpeed
        {
            get { return _fibreProductSpeed; }
            set { SetProperty(ref _fibreProductSpeed, value); }
        }
    }
}
