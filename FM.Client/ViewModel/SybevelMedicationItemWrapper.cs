/*
 * Extends a SybevelMedicationItem, built from an existing item through the base constructor, with
 * three commands that forward to callbacks supplied by the owner. The new-prescription command
 * passes the item's Name, while the change and stop commands pass VibItemId parsed as a nullable
 * Guid. Each command getter creates a new ActionCommand on every read. A callback passed as null
 * is simply skipped when its command runs.
 */
using System;
using System.Windows.Input;
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.Framework.Logging;
using VALMEBEX.Client.Framework;


namespace FM.Client.ViewModel
{
    /// <summary>
    /// Wrapper class used to setup the Sybevel.
    /// </summary>
    /// <seealso cref="FM.Common.ClientServerApi.SybevelMedicationItem" />
    public class SybevelMedicationItemWrapper : SybevelMedicationItem
    {
        private Guid? GuidVibItemId
        {
            get
            {
                // A VibItemId that is null or not a valid Guid makes TryParse leave Guid.Empty.
                // That result, and an id that parses to Guid.Empty, both become null. For example,
                // "abc" gives null.
                Guid.TryParse(VibItemId, out var vibItem);
                return vibItem != Guid.Empty ? vibItem : (Guid?) null;
            }
        }
        private readonly Action<string> newPrescriptionClicked;
        private readonly Action<Guid?> changePrescriptionClicked;
        private readonly Action<Guid?> stopPrescriptionClicked;

        public SybevelMedicationItemWrapper(SybevelMedicationItem item, Action<string> newPrescriptionClicked, Action<Guid?> changePrescriptionClicked, Action<Guid?> stopPrescriptionClicked) : base(item)
        {
            this.newPrescriptionClicked = newPrescriptionClicked;
            this.changePrescriptionClicked = changePrescriptionClicked;
            this.stopPrescriptionClicked = stopPrescriptionClicked;
        }

        #region Commands
        public ICommand NewPrescriptionClicked
        {
            get
            {
                return new ActionCommand(ShowWarnings);
            }
        }

        /// <summary>
        /// Only forwards the item's Name to the new-prescription callback, if one was given.
        /// </summary>
        private void ShowWarnings()
        {
            newPrescriptionClicked?.Invoke(Name);
        }

        public ICommand ChangePrescriptionClicked
        {
            get
            {
                return new ActionCommand(ChangePrescription);
            }
        }

        private void ChangePrescription()
        {
            changePrescriptionClicked?.Invoke(GuidVibItemId);
        }

        public ICommand StopPrescriptionClicked
        {
            get
            {
                return new ActionCommand(StopPrescription);
            }
        }

        private void StopPrescription()
        {
            stopPrescriptionClicked?.Invoke(GuidVibItemId);
        }
        #endregion
        
    }
}
