/*
 * Exposes the state of a load: its status flags and error. Show flags tell the view whether to
 * display the loader, refresher, result, error or empty state. Commands reload or refresh the
 * data.
 */
using System;
using System.Windows.Input;

namespace IxteRia.Mobile.ViewModels.Base
{
    public interface IViewModelLoader
    {
        ICommand ReloadCommand { get; }
        ICommand RefreshCommand { get; }
        bool IsCompleted { get; }
        bool IsNotStarted { get; }
        bool IsNotCompleted { get; }
        bool IsSuccessfullyCompleted { get; }
        bool IsCanceled { get; }
        bool IsFaulted { get; }

        Exception Error { get; }
        string ErrorMessage { get; }
        string EmptyStateMessage { get; }

        bool ShowLoader { get; }
        bool ShowRefresher { get; }
        bool ShowResult { get; }
        bool ShowError { get; }
        bool ShowEmptyState { get; }

        bool ShowErrorNotification { get; }


    }
}
