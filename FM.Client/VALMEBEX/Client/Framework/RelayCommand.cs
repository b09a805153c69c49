using System;
using System.Windows.Input;

namespace VALMEBEX.Client.Framework
{
    /// <summary>
    /// MVVM command to relay a command from a view to a view model
    /// </summary>
    public class RelayCommand : ICommand
    {
        /// <summary>
        /// The action to perform
        /// </summary>
        private readonly Action execute = null;

        /// <summary>
        /// Whether the command can be executed
        /// </summary>
        private readonly Func<bool> canExecute = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="RelayCommand" /> class.
        /// <param name="execute">The execute action.</param>
        /// </summary>
        /// <exception cref="System.ArgumentNullException">execute</exception>
        public RelayCommand(Action execute)
            : this(execute, null)
        {
            
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RelayCommand" /> class.
        /// </summary>
        /// <param name="execute">The execute action.</param>
        /// <param name="canExecute">The can execute action.</param>
        /// <exception cref="System.ArgumentNullException">execute</exception>
        public RelayCommand(Action execute, Func<bool> canExecute)
        {
            if (execute == null)
            {
                throw new ArgumentNullException("execute");
            }

            this.execute = execute;
            this.canExecute = canExecute;
        }

        /// <summary>
        /// Raised when the command can execute state changes
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            // Delegates to CommandManager, which WPF raises on input and focus changes; it holds
            // handlers weakly, so subscribers must keep their own reference.
            add
            {
                CommandManager.RequerySuggested += value;
            }

            remove
            {
                CommandManager.RequerySuggested -= value;
            }
        }

        /// <summary>
        /// Queries if the command can be executed
        /// </summary>
        /// <param name="parameter">The command parameter</param>
        /// <returns>Command can execute</returns>
        public bool CanExecute(object parameter)
        {
            // A missing predicate means the command is always enabled.
            return canExecute == null || canExecute();
        }

        /// <summary>
        /// Executes the command
        /// </summary>
        /// <param name="parameter">The command parameter</param>
        public void Execute(object parameter)
        {
            execute();
        }
    }
}
