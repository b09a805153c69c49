/*
 * Base for view models that raise PropertyChanged through one helper. SetProperty stores a value
 * only when the default equality comparer sees it as different, raises the event with the calling
 * property's name, and returns whether anything changed. Title uses it like any derived property.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace FM.DataExporter
{
    public abstract class ViewModelBase : IBaseViewModel, INotifyPropertyChanged
    {
        private string title;

        public event PropertyChangedEventHandler PropertyChanged;

        protected bool SetProperty<T>(ref T field, T newValue, [CallerMemberName] string propertyName = null)
        {
            // For reference types without their own equality this compares references, so a new
            // object with equal contents still counts as a change.
            if (!EqualityComparer<T>.Default.Equals(field, newValue))
            {
                field = newValue;
                this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
                return true;
            }

            return false;
        }

        public string Title
        {
            get { return this.title; }
            set { this.SetProperty(ref this.title, value); }
        }
    }
}
