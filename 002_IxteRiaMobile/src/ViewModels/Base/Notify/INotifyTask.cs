/*
 * Wraps a Task for binding. It exposes status flags, the aggregate exception with its inner
 * exception and message, a TaskCompleted task to await, and Start and CancelCallbacks. The generic
 * form adds a Result, which is covariant through out TResult.
 */
using System;
using System.Threading.Tasks;

namespace IxteRia.Mobile.ViewModels.Base.Notify
{
    public interface INotifyTask
    {
        Task Task { get; }
        Task TaskCompleted { get; }
        TaskStatus Status { get; }
        bool IsNotStarted { get; }
        bool IsCompleted { get; }
        bool IsNotCompleted { get; }
        bool IsSuccessfullyCompleted { get; }
        bool IsCanceled { get; }
        bool IsFaulted { get; }

        AggregateException Exception { get; }
        Exception InnerException { get; }
        string ErrorMessage { get; }

        void Start();

        void CancelCallbacks();
    }

    public interface INotifyTask<out TResult> : INotifyTask
    {
        TResult Result { get; }
    }
}
