/*
 * Base for the structured dosing view models. It provides property change notification and a
 * validity flag that subclasses override, and all of them share one I18N instance.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using FM.Common.Framework.I18N;

namespace FM.Client.ViewModel.HelperClasses.StructuredDosing {
    public abstract class ViewModelData : INotifyPropertyChanged {
        protected static I18NProperties I18N = I18NProperties.Instance;

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            // The null check skips raising the event when nothing is subscribed.
            if (PropertyChanged != null) {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public virtual bool IsValid => true;
    }
}
