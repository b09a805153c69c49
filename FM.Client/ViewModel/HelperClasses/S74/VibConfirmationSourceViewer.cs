/*
 * A bindable row with a source value, a display name and a checked flag. Each setter stores its
 * value and raises PropertyChanged under its property's name, even when the new value equals the
 * old one.
 */
using System.ComponentModel;

namespace FM.Client.ViewModel.HelperClasses.S74
{
    public class VibConfirmationSourceViewer : INotifyPropertyChanged
    {
        private string sourceValue;

        private string name;

        private bool isChecked;

        public string SourceValue
        {
            get
            {
                return sourceValue;
            }
            set
            {
                sourceValue = value;
                RaisePropertyChanged("SourceValue");
            }
        }

        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
                RaisePropertyChanged("Name");
            }
        }

        public bool IsChecked
        {
            get
            {
                return isChecked;
            }
            set
            {
                isChecked = value;
                RaisePropertyChanged("IsChecked");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// With no subscribers, PropertyChanged is null and nothing is raised.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
