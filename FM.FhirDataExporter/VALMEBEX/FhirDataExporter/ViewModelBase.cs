/*
 * Gives view models change notification through SetProperty and a shared Title property.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using FM.FhirDataExporter;

namespace VALMEBEX.FhirDataExporter
{
    public abstract class ViewModelBase : IBaseViewModel, INotifyPropertyChanged
    {
        private string title;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the calling property's name. With the default equality
        /// comparer, setting Title to "A" twice assigns it and raises PropertyChanged only once,
        /// returning true and then false.
        /// </summary>
        protected bool SetProperty<T>(ref T field, T newValue, [CallerMemberName] string propertyName = null)
        {
            if (!EqualityComparer<T>.Default.Equals(field, newValue))
            {
                field = newValue;
                // The field is assigned before the event is raised, so handlers read the new
                // value.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
                return true;
            }

            return false;
        }

        public string Title
        {
            get { return title; }
            set { SetProperty(ref title, value); }
        }
    }
}
