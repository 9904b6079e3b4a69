/*
 * Holds a fixed, in-memory set of three usage summaries (data, voice and SMS) for a swipeable
 * balances view, each with its own nested list of balances. Position is an index that the two
 * commands move down or up by one step. SelectedUsage starts on the first summary. The commands
 * change only Position: they do not touch Usages or SelectedUsage, so any link between the index
 * and the shown item lies in whatever binds to these properties.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using IxteRia.Mobile.Models;
using IxteRia.Mobile.Models.Enums;
using IxteRia.Mobile.ViewModels.Base;
using Xamarin.Forms;

namespace IxteRia.Mobile.ViewModels.Tabs.Dashboard
{
    public class DashboardBalancesViewModel:ViewModelBase
    {
        #region Fields

        /// <summary>
        /// Index of the summary in view. MoveLeftCommand and MoveRightCommand change it by one per
        /// call, with no range check here, so repeated left moves from 0 give -1, -2 and so on.
        /// </summary>
        private int _position;
        /// <summary>
        /// Top-level summaries in display order; the constructor fills it once.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<ViewDetailedUsageModel> _usages;
        /// <summary>
        /// Starts as the first entry of Usages; nothing in this class changes it after that.
        /// </summary>
        private ViewDetailedUsageModel _selectedUsage;
        /// <summary>
        /// Backing field for MoveLeftCommand; it is assigned in the constructor through the
        /// property setter.
        /// </summary>
        private ICommand _moveLetftCommand;
        private ICommand _moveRightCommand;

        #endregion

        #region Properties
        public int Position
        {
            get { return _position; }
            set => SetProperty(ref _position, value);
        }



        public System.Collections.ObjectModel.ObservableCollection<ViewDetailedUsageModel> Usages
        {
            get { return _usages; }
            set => SetProperty(ref _usages, value);
        }

        public ViewDetailedUsageModel SelectedUsage
        {
            get { return _selectedUsage; }
            set => SetProperty(ref _selectedUsage, value);
        }

        /// <summary>
        /// Bound command that decrements Position. It takes no parameter and does not change
        /// SelectedUsage.
        /// </summary>
        public ICommand MoveLeftCommand
        {
            get { return _moveLetftCommand; }
            set => SetProperty(ref _moveLetftCommand, value);
        }

        /// <summary>
        /// Bound command that increments Position, mirroring MoveLeftCommand.
        /// </summary>
        public ICommand MoveRightCommand
        {
            get { return _moveRightCommand; }
            set => SetProperty(ref _moveRightCommand, value);
        }

        #endregion

        public DashboardBalancesViewModel()
        {
            // Builds three fixed summaries. The arrow flags follow list order: the first shows
            // only the right arrow, the middle shows both and the last shows only the left, so the
            // arrows point only toward neighbours that exist.
            Usages = new System.Collections.ObjectModel.ObservableCollection<ViewDetailedUsageModel>()
            {
                new ViewDetailedUsageModel
                {
                    // All numbers are literals. Progress is not computed from LeftValue and
                    // UsedValue, so changing one does not change the others.
                    Progress = 30,
                    Title = "Data",
                    LeftValue = 2.12,
                    LeftText = "GB Left",
                    UsedValue = 5.88,
                    UsedText = "GB Used",
                    ShowLeftArrow = false,
                    ShowRightArrow = true,
                    UsageType = UsageType.Data,
                    UsageBalances = new List<ViewDetailedUsageModel>
                    {
                        new ViewDetailedUsageModel
                        {
                            // Nested balances hide both arrows, because they are listed under
                            // their parent summary rather than paged through with the commands.
                            Progress = 50,
                            Title = "Free Me Data",
                            LeftValue = 2.12,
                            LeftText = "GB Left",
                            UsedValue = 5.88,
                            UsedText = "GB Used",
                            ShowLeftArrow = false,
                            ShowRightArrow = false,
                            UsageType = UsageType.Data
                        },
                        new ViewDetailedUsageModel
                        {
                            Progress = 50,
                            Title = "Free Me Data",
                            LeftValue = 2.12,
                            LeftText = "GB Left",
                            UsedValue = 5.88,
                            UsedText = "GB Used",
                            ShowLeftArrow = false,
                            ShowRightArrow = false,
                            UsageType = UsageType.Data
                        }
                    }
                },
                new ViewDetailedUsageModel
                {
                    Progress = 30,
                    Title = "Voice Data",
                    LeftValue =10,
                    LeftText = "Mins Left",
                    UsedValue = 8,
                    UsedText = "Mins Used",
                    ShowLeftArrow = true,
                    ShowRightArrow = true,
                    UsageType = UsageType.Voice,
                    UsageBalances = new List<ViewDetailedUsageModel>
                    {
                        new ViewDetailedUsageModel
                        {
                            // Child values are independent of their parent: here 79 left and 21
                            // used, against the parent's 10 and 8.
                            Progress = 75,
                            Title = "Voice",
                            LeftValue =79,
                            LeftText = "Mins Left",
                            UsedValue = 21,
                            UsedText = "Mins Used",
                            ShowLeftArrow = false,
                            ShowRightArrow = false,
                            UsageType = UsageType.Voice
                        }
                    }
                },
                new ViewDetailedUsageModel
                {
                    Progress = 30,
                    Title = "SMS Data",
                    LeftValue =10,
                    LeftText = "SMS Left",
                    UsedValue = 8,
                    UsedText = "SMS Used",
                    ShowLeftArrow = true,
                    ShowRightArrow = false,
                    UsageType = UsageType.SMS,
                    UsageBalances = new List<ViewDetailedUsageModel>
                    {
                        new ViewDetailedUsageModel
                        { Progress = 10,
                            Title = "SMS",
                            LeftValue =10,
                            LeftText = "SMS Left",
                            UsedValue = 21,
                            UsedText = "SMS Used",
                            ShowLeftArrow = false,
                            ShowRightArrow = false,
                            UsageType = UsageType.SMS
                        },
                        new ViewDetailedUsageModel
                        { Progress = 80,
                            Title = "SMS",
                            LeftValue =80,
                            LeftText = "SMS Left",
                            UsedValue = 21,
                            UsedText = "SMS Used",
                            ShowLeftArrow = false,
                            ShowRightArrow = false,
                            UsageType = UsageType.SMS
                        },
                        new ViewDetailedUsageModel
                        { Progress = 50,
                            Title = "SMS",
                            LeftValue =50,
                            LeftText = "SMS Left",
                            UsedValue = 21,
                            UsedText = "SMS Used",
                            ShowLeftArrow = false,
                            ShowRightArrow = false,
                            UsageType = UsageType.SMS
                        }
                    }
                }
            };

            // Must run after Usages is filled. Indexing an empty collection throws
            // ArgumentOutOfRangeException.
            SelectedUsage = Usages[0];
            // The lambdas capture this and go through the Position setter, so each step passes
            // through SetProperty, as any direct assignment to Position would.
            MoveLeftCommand = new Command(()=> Position--);
            MoveRightCommand = new Command(() => Position++);
        }
    }
}
