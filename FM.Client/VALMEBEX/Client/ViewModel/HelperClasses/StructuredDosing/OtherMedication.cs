/*
 * A medication entry a WPF view can pick: its name, a selected flag, whether its selector shows, a
 * calendar brush and two dosing lists. IsSelected, IsSelectable and CalendarColor raise
 * PropertyChanged through the ViewModelData base so bindings refresh. The name and both lists are
 * plain auto-properties that never notify, so replacing one after binding goes unseen by the view.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using VALMEBEX.Client;
using VALMEBEX.Client.ViewModel.HelperClasses;
using FM.Client.ViewModel.HelperClasses.StructuredDosing;

namespace VALMEBEX.Client.ViewModel.HelperClasses.StructuredDosing
{
    /// <summary>
    /// Another medication the user can pick, with its calendar colour and dosing lists.
    /// </summary>
    public class OtherMedication : ViewModelData
    {
        private bool isSelected;
        /// <summary>
        /// Holds a WPF Visibility value, not a bool, so it can bind straight to a Visibility
        /// property.
        /// </summary>
        private Visibility isSelectable;
        private Brush calendarColor;

        public string MedicationName { get; set; }

        /// <summary>
        /// New entries always start unselected; visibility comes from the caller.
        /// </summary>
        public OtherMedication(string medicationName, Visibility isSelectable)
        {
            isSelected = false;
            this.isSelectable = isSelectable;
            MedicationName = medicationName;
        }

        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                // The setter notifies even when the new value equals the old one.
                isSelected = value;
                RaisePropertyChanged("IsSelected");
            }
        }

        public Visibility IsSelectable
        {
            get { return isSelectable; }
            set
            {
                isSelectable = value;
                RaisePropertyChanged("IsSelectable");
            }
        }

        /// <summary>
        /// Nothing here creates these lists, so they stay null until a caller assigns them.
        /// </summary>
        public IList<StructuredDosage> Doserings { get; set; }
        public IList<WeeklyDosing> CurrentWeeklyDosing { get; set; }

        public Brush CalendarColor
        {
            get { return calendarColor; }
            set
            {
                calendarColor = value;
                RaisePropertyChanged("CalendarColor");
            }
        }
    }
}
