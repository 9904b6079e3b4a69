/*
 * Fills a spend-limit page with two fixed choice labels and four fixed CustomSpendLimitModel rows.
 * Both collections are null until InitializeAsync runs, and each call replaces them rather than
 * appending. Nothing in this class reacts to a choice being made, so the shown values never change
 * after initialization.
 */
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using IxteRia.Mobile.Models;
using IxteRia.Mobile.ViewModels.Base;

namespace IxteRia.Mobile.ViewModels.CommandCentre.Manage
{
    public class SetYourSpendLimitViewModel : ViewModelBase
    {
        private ObservableCollection<string> _choices;
        private ObservableCollection<CustomSpendLimitModel> _spendLimits;

        public ObservableCollection<string> Choices { get => _choices; set { _choices = value; OnPropertyChanged(nameof(Choices)); } }
        public ObservableCollection<CustomSpendLimitModel> SpendLimits { get => _spendLimits; set { _spendLimits = value; OnPropertyChanged(nameof(SpendLimits)); } }


        public SetYourSpendLimitViewModel()
        {
        }
        public override Task InitializeAsync(object navigationData)
        {
            Choices = new ObservableCollection<string>();
            Choices.Add("Set this limit for this month only");
            Choices.Add("or,set the new limit permanently");

            // Fixed rows: a permanent limit of 250, an additional 250 for this month, a current
            // limit of 0 and 50 used; they are constants and are not read from any account.
            SpendLimits = new ObservableCollection<CustomSpendLimitModel>();
            SpendLimits.Add(new CustomSpendLimitModel() { Description = "Permanent spend limit ", Price = 250 });
            SpendLimits.Add(new CustomSpendLimitModel() { Description = "Additional spend limit for this month", Price = 250 });
            SpendLimits.Add(new CustomSpendLimitModel() { Description = "Current spend limit", Price = 0 });
            SpendLimits.Add(new CustomSpendLimitModel() { Description = "Used spend limit", Price = 50 });
            return base.InitializeAsync(navigationData);
        }
    }
}
