using System;
using System.Threading.Tasks;
using System.Windows.Input;

namespace IxteRia.Mobile.Utils
{
    /// <summary>
    /// A command that runs a Task-returning method, with or without the command parameter. It can
    /// always run. An exception from the method is not caught here: as with Xamarin.Forms' Command
    /// given an async lambda, it is raised on the caller's synchronization context.
    /// </summary>
    public class AsyncCommand : ICommand
    {
        private readonly Func<object, Task> _execute;

        public AsyncCommand(Func<Task> execute) : this(_ => execute())
        {
        }

        public AsyncCommand(Func<object, Task> execute)
        {
            _execute = execute;
        }

        public event EventHandler CanExecuteChanged
        {
            add { }
            remove { }
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public async void Execute(object parameter)
        {
            await _execute(parameter);
        }
    }
}
