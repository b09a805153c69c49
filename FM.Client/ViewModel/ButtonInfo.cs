/*
 * Holds the bindable settings of one dialog button: its title, command, default and cancel flags,
 * enabled state and icon resource key. Each setter stores the value and then raises a change
 * notification for that property through the base class, so a bound view picks up the new value.
 * No setter compares the old and new values, so assigning the same value again still raises the
 * notification.
 */
using FM.Client.Framework;
using System.Windows;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    public class ButtonInfo : NotifyPropertyChangedBase<ButtonInfo>
    {
        private string title;
        private ActionCommand command;
        private bool isdefault;
        private bool iscancel;
        /// <summary>
        /// Defaults to false, and nothing in this class sets it otherwise, so IsEnabled reads false
        /// until a caller assigns it.
        /// </summary>
        private bool isenabled;
        private ComponentResourceKey iconKey;

        /// <summary>
        /// determines the button title
        /// </summary>
        public string Title
        {
            get
            {
                return title;
            }
            set
            {
                title = value;
                // The lambda names the property for the notification, so renaming the property
                // keeps the event name in step with it.
                RaisePropertyChanged(x => x.Title);
            }
        }

        /// <summary>
        /// determines what action is executed by this button
        /// </summary>
        public ActionCommand Command
        {
            get
            {
                return command;
            }
            set
            {
                command = value;
                RaisePropertyChanged(x => x.Command);
            }
        }

        /// <summary>
        /// set to true if the button is default
        /// </summary>
        public bool IsDefault
        {
            get
            {
                return isdefault;
            }
            set
            {
                isdefault = value;
                RaisePropertyChanged(x => x.IsDefault);
            }
        }

        /// <summary>
        /// set to true if the button shall be invoked on escape
        /// </summary>
        public bool IsCancel
        {
            get
            {
                return iscancel;
            }
            set
            {
                iscancel = value;
                RaisePropertyChanged(x => x.IsCancel);
            }
        }

        public bool IsEnabled
        {
            get
            {
                return isenabled;
            }
            set
            {
                isenabled = value;
                RaisePropertyChanged(x => x.IsEnabled);
            }
        }

        /// <summary>
        /// Null until assigned, because the constructor sets no icon.
        /// </summary>
        public ComponentResourceKey IconKey
        {
            get
            {
                return iconKey;
            }
            set
            {
                iconKey = value;
                RaisePropertyChanged(x => x.IconKey);
            }
        }
    }
}
