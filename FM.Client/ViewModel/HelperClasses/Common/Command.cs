/*
 * Wraps a parameterless action as an ICommand whose executability is fixed when it is built; the
 * command parameter is ignored throughout.
 */
using System;
using System.Windows.Input;

namespace FM.Client.ViewModel.HelperClasses.Common
{
    public class Command : ICommand
    {
        private readonly Action action;
        private readonly bool canExecute;
        public Command(Action action, bool canExecute = true)
        {
            this.action = action;
            this.canExecute = canExecute;
        }

        public void Execute(object parameter)
        {
            action();
        }

        public bool CanExecute(object parameter)
        {
            // The flag never changes after construction, and nothing in this class raises
            // CanExecuteChanged, so bound controls keep their first result.
            return canExecute;
        }

        public event EventHandler CanExecuteChanged;
    }
}
