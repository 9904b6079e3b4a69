/*
 * Base for menu-style view models: subclasses fill Prepaids with entries, and the view binds each
 * tapped entry to GotoSelectedPrepaidCommand. The command marks the entry as selected. It then
 * opens the page for the entry's ViewModelType when one is set, or shows a placeholder notice when
 * it is null, and clears the flag again. Exceptions thrown inside the try are discarded, so the
 * flag is cleared even when navigation fails.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using IxteRia.Mobile.Interfaces;
using IxteRia.Mobile.Models;
using IxteRia.Mobile.ViewModels.Base;
using Xamarin.Forms;

namespace IxteRia.Mobile.ViewModels.Base
{
    public abstract class BasePrepaidViewModel : ViewModelBase
    {
        private ObservableCollection<PrepaidModel> _prepaids;

        private ICommand _gotoSelectedPrepaidCommand;

        public ObservableCollection<PrepaidModel> Prepaids
        {
            get => _prepaids;
            set => SetProperty(ref _prepaids, value);
        }

        public ICommand GotoSelectedPrepaidCommand
        {
            get => _gotoSelectedPrepaidCommand;
            set => SetProperty(ref _gotoSelectedPrepaidCommand, value);
        }

        public BasePrepaidViewModel()
        {
            GotoSelectedPrepaidCommand = new Command<PrepaidModel>(async (PrepaidModel selectedPrepaid) =>
            {
                // The parameter is dereferenced here, before the try, so a null entry throws out
                // of the command instead of being caught below.
                selectedPrepaid.IsSelected = true;
                try
                {
                    if (selectedPrepaid.ViewModelType != null)
                    {
                        await NavigationService.NavigateToAsync(selectedPrepaid.ViewModelType);
                    }
                    else
                    {
                        ShowCustomMessage("Coming Soon", "We are working to make this available on your Prepaid App soon.You can still Top Up using *180#");
                    }
                }
                catch (Exception)
                {
                }

                selectedPrepaid.IsSelected = false;
            });
        }
    }
}
