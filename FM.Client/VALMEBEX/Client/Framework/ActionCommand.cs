/*
 * Two WPF ICommand types that wrap a delegate and gate it with a settable IsEnabled flag. One
 * ignores the command parameter and the other casts it to T before calling the handler. CanExecute
 * reports only the flag. CanExecuteChanged fires only when the flag really changes, so bound
 * controls re-query on each real toggle.
 */
using System;
using System.Windows.Input;

namespace VALMEBEX.Client.Framework
{
    public class ActionCommand : ICommand
    {
        private readonly Action handler;

        public ActionCommand(Action handler)
        {
            this.handler = handler;
            // This runs after the handler is stored, so a new command starts enabled; no
            // subscriber exists yet, so no event fires.
            IsEnabled = true;
        }

        private bool isEnabled;
        public bool IsEnabled
        {
            get { return isEnabled; }
            set
            {
                // Assigning the current value again returns early and raises no CanExecuteChanged.
                if (value == isEnabled)
                    return;
                isEnabled = value;
                if (CanExecuteChanged != null)
                {
                    CanExecuteChanged(this, EventArgs.Empty);
                }
            }
        }

        public bool CanExecute(object parameter)
        {
            return IsEnabled;
        }

        public event EventHandler CanExecuteChanged;

        public void Execute(object parameter)
        {
            handler();
        }
    }

    /// <summary>
    /// This version of the ActionCommand accepts the current parameter bound to it and executes as typed
    /// </summary>
    /// <typeparam name="T">The typed parameter</typeparam>
    public class ActionCommand<T> : ICommand
    {
        private readonly Action<T> handler;

        public ActionCommand(Action<T> handler)
        {
            this.handler = handler;
            IsEnabled = true;
        }

        private bool isEnabled;
        public bool IsEnabled
        {
            get { return isEnabled; }
            set
            {
                if (value == isEnabled)
                    return;
                isEnabled = value;
                if (CanExecuteChanged != null)
                {
                    CanExecuteChanged(this, EventArgs.Empty);
                }
            }
        }

        public bool CanExecute(object parameter)
        {
            return IsEnabled;
        }

        public event EventHandler CanExecuteChanged;

        public void Execute(object parameter)
        {
            // The cast throws if the bound parameter is not a T, and for a value-type T a null
            // parameter also throws.
            handler((T)parameter);
        }
    }
}
