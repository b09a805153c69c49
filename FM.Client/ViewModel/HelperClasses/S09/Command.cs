using System;
using System.Windows.Input;

namespace FM.Client.ViewModel.HelperClasses.S09
{
    /// <summary>
    ///     A command whose sole purpose is to relay its functionality to other
    ///     objects by invoking delegates. The default return value for the CanExecute
    ///     method is 'true'.
    /// </summary>
    public class Command : ICommand
    {
        #region Private Members

        /// <summary>
        /// The action runs with no null check, so a null action throws only when the command
        /// executes.
        /// </summary>
        private readonly Action action;
        /// <summary>
        /// Fixed for the command's lifetime; CanExecuteChanged is never raised, so bound controls
        /// never re-query it.
        /// </summary>
        private readonly bool canExecute;

        #endregion // Private Members

        #region Constructors

        /// <summary>
        /// Initializes a new instance of <see cref="Command"/>.
        /// </summary>
        /// <param name="action">The command action.</param>
        /// <param name="canExecute">if set to <c>true</c> [can execute].</param>
        public Command(Action action, bool canExecute = true)
        {
            this.action = action;
            this.canExecute = canExecute;
        }

        #endregion // Constructors

        #region ICommand Members

        /// <summary>
        /// The parameter is ignored; the action takes no arguments.
        /// </summary>
        public void Execute(object parameter)
        {
            action();
        }

        public bool CanExecute(object parameter)
        {
            return canExecute;
        }

        public event EventHandler CanExecuteChanged;

        #endregion // ICommand Members
    }
}
