/*
 * Backs the bundle purchase success screen. It keeps a PaymentModel passed as navigation data and
 * raises a property change so bindings refresh, and BackCommand resets navigation through
 * NavigationService.InitializeAsync.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using IxteRia.Mobile.Models;
using IxteRia.Mobile.Utils;
using IxteRia.Mobile.ViewModels.Base;

namespace IxteRia.Mobile.ViewModels
{
    public class BundlesSuccessViewModel: ViewModelBase
    {
		PaymentModel paymentModel;
		public PaymentModel PaymentModel { get => paymentModel; set 
			{ paymentModel = value;
				OnPropertyChanged(nameof(PaymentModel));
			} 
		}

		public ICommand BackCommand => new AsyncCommand(GotoTransferData);

		async Task GotoTransferData()
		{
			await NavigationService.InitializeAsync();
		}

		/// <summary>
		/// Navigation data that is not a PaymentModel is ignored.
		/// </summary>
		public override async Task InitializeAsync(object navigationData)
        {
			if (navigationData is PaymentModel payment)
			{
				PaymentModel = payment;
			}
        }

    }
}
