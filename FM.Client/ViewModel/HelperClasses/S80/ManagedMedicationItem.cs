/*
 * Wraps either a preparation or a free-text medication as one list row: its id, its name, a flag
 * telling which kind it is, and an editable active state that raises a change notice whenever it
 * is set.
 */
using System;
using FM.Client.Framework;
using FM.Common.ClientServerApi;

namespace FM.Client.ViewModel.HelperClasses.S80
{
    /// <summary>
    /// One row of S80's list: a preparation or a free text medication.
    /// </summary>
    public class ManagedMedicationItem : ViewModelBase<ManagedMedicationItem>
    {
        private bool isActive;

        public ManagedMedicationItem(Preparation preparation)
        {
            Id = preparation.Id;
            Name = preparation.Name;
            IsPreparation = true;
            isActive = preparation.Active;
        }

        public ManagedMedicationItem(FreeTextMedicationData freeText)
        {
            // A free-text medication without an id gets Guid.Empty, so several such rows can share
            // the same Id.
            Id = freeText.Id ?? Guid.Empty;
            Name = freeText.Name;
            IsPreparation = false;
            isActive = freeText.IsActive;
        }

        public Guid Id { get; private set; }

        public string Name { get; private set; }

        public bool IsPreparation { get; private set; }

        public bool IsActive
        {
            get { return isActive; }
            set
            {
                isActive = value;
                RaisePropertyChanged(() => IsActive);
            }
        }
    }
}
