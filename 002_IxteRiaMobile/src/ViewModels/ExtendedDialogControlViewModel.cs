/*
 * Backs a popup dialog. InitializeAsync copies a header, a description and an optional follow-up
 * action from a ModalPopup passed as navigation data. CloseCommand pops the top popup and then
 * runs that action, and HeaderTitle and Description raise change notifications for binding.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Rg.Plugins.Popup.Services;
using IxteRia.Mobile.Models;
using IxteRia.Mobile.Utils;
using IxteRia.Mobile.ViewModels.Base;
using IxteRia.Mobile.Views;
using Xamarin.Forms;

namespace IxteRia.Mobile.ViewModels
{
    public class ExtendedDialogControlViewModel : ViewModelBase
    {
        private string _headerTitle;
        private string _description;

        public string HeaderTitle
        {
            get { return _headerTitle; }
            set
            {
                _headerTitle = value;
                OnPropertyChanged("HeaderTitle");
            }
        }

        public string Description
        {
            get { return _description; }
            set
            {
                _description = value;
                OnPropertyChanged("Description");
            }
        }

        /// <summary>
        /// Holds the ModalPopup's ExtendedAction. It stays null when the navigation data was not a
        /// ModalPopup, and then closing only pops the popup.
        /// </summary>
        private Func<Task> Func { get; set; }

        public ExtendedDialogControlViewModel()
        {
        }

        public override Task InitializeAsync(object navigationData)
        {
            // The as cast yields null for null or any other type, so the properties keep whatever
            // values they already had.
            var navigatedData = navigationData as ModalPopup;

            if (navigatedData != null)
            {
                HeaderTitle = navigatedData.HeaderTitle;
                Description = navigatedData.Description;
                Func = navigatedData.ExtendedAction;
            }

            return base.InitializeAsync(navigationData);
        }

        /// <summary>
        /// Close Command to pop the current popup dialog view
        /// </summary>
        public ICommand CloseCommand => new AsyncCommand(
            (Func<Task>)(() =>
            {
                // The pop is started without awaiting it, so the follow-up action below begins
                // while the popup is still being removed.
                PopupNavigation.Instance.PopAsync(true);

                if (this.Func != null)
                {
                    this.Func();
                }

                // Nothing above is awaited, so the lambda hands back an already completed task.
                return Task.FromResult<int>(0);
            }));
    }
}
