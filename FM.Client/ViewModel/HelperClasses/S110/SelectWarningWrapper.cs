/*
 * Adapts either an interaction warning or a handled cave into one selectable row of display
 * strings. Each property reads the interaction warning first and falls back, field by field, to
 * the handled cave when the warning or that value is null, so a warning without a timestamp can
 * still show the cave's date. Changing IsSelected raises PropertyChanged so bound views refresh
 * the check state.
 */
using System;
using System.ComponentModel;
using FM.Common.DataModel;
using FM.Common.DataModel.Warnings;
using FM.Common.Framework.I18N;

namespace FM.Client.ViewModel.HelperClasses.S110
{
    public class SelectWarningWrapper : INotifyPropertyChanged
    {
        public InteractionWarningBase Warning;
        public HandledCave HandledCave;
        public bool isSelected;

        public SelectWarningWrapper(InteractionWarningBase warning, HandledCave handledHandledCave)
        {
            Warning = warning;
            HandledCave = handledHandledCave;
        }

        public string Date
        {
            get
            {
                // Example: with no warning and a cave lacking a timestamp, the value stays null
                // and Date returns an empty string.
                var timeStamp = Warning?.HandledTimeStamp ?? HandledCave?.HandledTimeStamp;
                return timeStamp.HasValue ? I18NProperties.Instance.ShortDate(timeStamp.Value) : string.Empty;
            }
        }

        public string HandledBy => Warning?.HandledByPractitioner?.ToString() ?? HandledCave?.HandledByPractitioner?.ToString();
        
        public string Organization => Warning?.HandledByOrganization?.ToString() ?? HandledCave?.HandledByOrganization?.ToString();

        public string Comment => Warning?.AdditionalInformation ?? HandledCave?.AdditionalInformation;

        /// <summary>
        /// Guid.Empty is returned when neither source yields an id.
        /// </summary>
        public Guid Id => Warning?.Id ?? HandledCave?.MedicationTreatmentInfo?.Id ?? Guid.Empty;
        public event PropertyChangedEventHandler PropertyChanged;
        public void NotifyPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        
        public bool IsSelected
        {
            get => isSelected;
            // Notifies on every set, even when the value is unchanged.
            set
            {
                isSelected = value;
                NotifyPropertyChanged("IsSelected");
            }
        }
    }
}
