/*
 * Keeps an editable list of timed doses for one day, with one blank row kept at the end for new
 * input while there are fewer than seven rows. Adding a row, or changing a row's Dose, Time or
 * TimeAsString, runs a cleanup that removes rows with neither a dose nor a time and then appends
 * one fresh blank row. The isCleaning flag lets that cleanup add its own row without starting the
 * cleanup again. The description, total, emptiness and validity are all worked out from the
 * current rows each time they are read.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.ComponentModel;

namespace VALMEBEX.Client.ViewModel.HelperClasses.StructuredDosing
{
    public class FixedTimeDosing : DosingPerDay
    {
        private ObservableCollection<TimedDose> doses;
        private bool isCleaning;

        public ObservableCollection<TimedDose> Doses
        {
            get { return doses; }
            // The value must not be null, because the loop below would throw. Adding a blank row
            // at the end runs the collection handler, which then does a first cleanup.
            set
            {
                doses = value;

                foreach (TimedDose dose in doses)
                {
                    dose.PropertyChanged += DosePropertyChanged;
                }

                doses.CollectionChanged += DosesOnCollectionChanged;
                doses.Add(new TimedDose());
            }
        }

        public FixedTimeDosing()
        {
            Doses = new ObservableCollection<TimedDose>();
        }

        private void DosesOnCollectionChanged(object sender,
            NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            if (notifyCollectionChangedEventArgs.Action == NotifyCollectionChangedAction.Add)
            {
                // Every added dose gets the change handler, including rows that the cleanup adds
                // itself.
                foreach (TimedDose dose in (notifyCollectionChangedEventArgs.NewItems ?? new TimedDose[0]).OfType<TimedDose>())
                {
                    dose.PropertyChanged += DosePropertyChanged;
                }

                if (!isCleaning)
                {
                    CleanupDoseList();
                }
            }
        }

        private void DosePropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            if (propertyChangedEventArgs.PropertyName == "Dose" ||
                propertyChangedEventArgs.PropertyName == "Time" ||
                propertyChangedEventArgs.PropertyName == "TimeAsString")
            {
                CleanupDoseList();
                RaisePropertyChanged("Description");
            }
        }

        private void CleanupDoseList()
        {
            isCleaning = true;
            // A row that has only a time, or only a dose, is kept. The list is copied first so
            // that rows can be removed while the loop runs.
            foreach (TimedDose currentDose in Doses.ToList().Where(dose => !dose.Dose.HasValue && string.IsNullOrEmpty(dose.TimeAsString)))
            {
                Doses.Remove(currentDose);
            }

            // Adds at most one row on each pass. For example, with rows 1, 2 and one blank row,
            // the blank row is removed and a new one is added, giving three rows again.
            if (Doses.Count < 7)
            {
                Doses.Add(new TimedDose());
            }
            isCleaning = false;
        }

        public override string Description
        {
            // Only rows that have a dose are included, formatted with the current culture. Doses
            // 1, none and 0.5 give "1+0.5".
            get { return string.Join("+", Doses.Where(x => x.Dose.HasValue).Select(x => string.Format("{0}", x.Dose))); }
        }

        public override double TotalDosingPerDay
        {
            // Rows without a dose count as 0, so doses 1, none and 2 give a total of 3.
            get { return Doses.Select(x => x.Dose ?? 0).Sum(); }
        }

        public override bool IsEmpty
        {
            // Returns true for a list with no rows, because All is true on an empty sequence.
            get { return Doses.All(d => d.IsEmpty); }
        }

        public override bool IsValid
        {
            get { return !IsEmpty && Doses.All(d => d.IsValid); }
        }
    }
}
