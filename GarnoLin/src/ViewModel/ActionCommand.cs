using System;
using System.Windows.Input;

// ReSharper disable once CheckNamespace
namespace GarnoLin.ViewModel
{
    public class ActionCommand : ICommand
    {
        readonly Action<object> _executeHandler;
        readonly Func<object, bool> _canExecuteHandler;

        public ActionCommand(Action<object> execute, Func<object, bool> canExecute)
        {
            if (execute == null)
                throw new ArgumentNullException("execute");

            _executeHandler = execute;
            _canExecuteHandler = canExecute;
        }

        /// <summary>
        /// A plain event: nothing re-queries CanExecute on its own; the window asks it when the
        /// current level changes.
        /// </summary>
        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            // A missing canExecute handler means the command is always enabled.
            return _canExecuteHandler == null || _canExecuteHandler(parameter);
        }

        public void Execute(object parameter)
        {
            _executeHandler(parameter);
        }
    }
}
