/*
 * Holds the display state for one usage chart. It stores the used and remaining amounts as text
 * and as numbers, a maximum, a bundle total, labels and values for the neighbouring charts before
 * and after it, and first and last flags for paging. It can also carry a usage history view model,
 * its type, and the product details tied to the chart. Most properties notify bound views through
 * SetProperty from ViewModelBase.
 */
using IxteRia.Mobile.Interfaces.MADInterfaces.Interfaces;
using IxteRia.Mobile.Models.MADModels.Navigation;
using IxteRia.Mobile.ViewModels.Base;
using IxteRia.Mobile.Models.MADModels.Enumerations;

namespace IxteRia.Mobile.Models.MADModels
{
	public class ProgressChartModel : ViewModelBase
	{
		int _percentUsed;
		string _amountUsedText;
		double _amountUsedValue;
		string _amountRemainingText;
		double _amountRemainingValue;
		double _max;
		string _previousChartText;
		string _previousChartValue;
		string _nextChartText;
		string _nextChartValue;
		string _selectedChart;
		string _bundleTotal;
		bool _isFirst;
		bool _isLast;
		bool _usageHistoryVisible;

		UsageHistoryType _usageHistoryType;
		UsageHistoryDetailViewModel _usageHistory;

		ProductDetailNavigation _productDetails;

		/// <summary>
		/// IsActive and IsUnlimited are plain auto-properties, so changing them after binding
		/// raises no notification. Set them before the view reads them.
		/// </summary>
		public bool IsActive { get; set; }
		public string SelectedChart
		{
			get => _selectedChart;
			set => SetProperty(ref _selectedChart, value);
		}

		public bool IsUnlimited { get; set; }

		/// <summary>
		/// PercentLeft reads and writes _percentUsed, and no other member touches that field, so
		/// the stored number is whatever callers assign.
		/// </summary>
		public int PercentLeft
		{
			get => _percentUsed;
			set => SetProperty(ref _percentUsed, value);
		}

		public string AmountUsedText
		{
			get => _amountUsedText;
			set => SetProperty(ref _amountUsedText, value);
		}

		public double AmountUsedValue
		{
			get => _amountUsedValue;
			set => SetProperty(ref _amountUsedValue, value);
		}

		public string AmountRemainingText
		{
			get => _amountRemainingText;
			set => SetProperty(ref _amountRemainingText, value);
		}

		public double AmountRemainingValue
		{
			get => _amountRemainingValue;
			set => SetProperty(ref _amountRemainingValue, value);
		}
		/// <summary>
		/// Max sets the chart's full scale. The used and remaining values are stored on their own,
		/// so nothing here checks that they add up to Max.
		/// </summary>
		public double Max
		{
			get => _max;
			set => SetProperty(ref _max, value);
		}

		public string PreviousChartText
		{
			get => _previousChartText;
			set => SetProperty(ref _previousChartText, value);
		}

		public string PreviousChartValue
		{
			get => _previousChartValue;
			set => SetProperty(ref _previousChartValue, value);
		}

		public string NextChartText
		{
			get => _nextChartText;
			set => SetProperty(ref _nextChartText, value);
		}

		public string NextChartValue
		{
			get => _nextChartValue;
			set => SetProperty(ref _nextChartValue, value);
		}
		public string BundleTotal
		{
			get => _bundleTotal;
			set => SetProperty(ref _bundleTotal, value);
		}
		/// <summary>
		/// Together with IsLast, this lets the view tell when the chart is at either end of the
		/// sequence that the previous and next values point through.
		/// </summary>
		public bool IsFirst
		{
			get => _isFirst;
			set => SetProperty(ref _isFirst, value);
		}

		public bool IsLast
		{
			get => _isLast;
			set => SetProperty(ref _isLast, value);
		}

		public bool UsageHistoryVisible
		{
			get => _usageHistoryVisible;
			set => SetProperty(ref _usageHistoryVisible, value);
		}

		public UsageHistoryDetailViewModel UsageHistory
		{
			get => _usageHistory;
			set => SetProperty(ref _usageHistory, value);
		}

		public ProductDetailNavigation ProductDetails
		{
			get => _productDetails;
			set => SetProperty(ref _productDetails, value);
		}
		
		public UsageHistoryType UsageHistoryType
		{
			get => _usageHistoryType;
			set => SetProperty(ref _usageHistoryType, value);
		}
	}
}
