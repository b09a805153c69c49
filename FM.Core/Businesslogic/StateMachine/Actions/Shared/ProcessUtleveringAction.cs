/*
 * Applies a delivery message to a prescription item once per delivery id. The four public entry
 * points differ only in the message type code they pass to one shared private routine, and the M8
 * and M81 entry points also pass a paper-prescription flag. The routine logs the message through
 * the repository and, for a cancellation, removes the cancelled delivery and stores any changed
 * reservation holder. It may then update the item's status and reservation holder before marking
 * the delivery id as processed.
 */
using FM.Common.DataModel;
using static FM.Common.DataModel.CodingSystems;
using FM.Common.DataModel.Utlevering.V2013_10_08;
using FM.Core.Repositories;

namespace FM.Core.Businesslogic.StateMachine.Actions.Shared
{
    public class ProcessUtleveringAction : IProcessUtleveringAction
    {
        private readonly IVibItemRepository vibItemRepository;

        public ProcessUtleveringAction(
            IVibItemRepository vibItemRepository)
        {
            this.vibItemRepository = vibItemRepository;
        }

        public void ProcessUtleveringM6(VibItem item, System.Guid messageDocumentId, Utlevering utlevering, string m10UtleveringId)
        {
            this.ProcessUtlevering(item, messageDocumentId, utlevering, m10UtleveringId, MessageType.MessageTypeM6().V);
        }

        public void ProcessUtleveringM8(VibItem item, System.Guid messageDocumentId, Utlevering utlevering, string m10UtleveringId, bool paperPrescription)
        {
            this.ProcessUtlevering(item, messageDocumentId, utlevering, m10UtleveringId, MessageType.MessageTypeM8().V, paperPrescription);
        }

        public void ProcessUtleveringM81(VibItem item, System.Guid messageDocumentId, Utlevering utlevering, string m10UtleveringId, bool paperPrescription)
        {
            this.ProcessUtlevering(item, messageDocumentId, utlevering, m10UtleveringId, MessageType.MessageTypeM81().V, paperPrescription);
        }

        public void ProcessSisteUtlevering(VibItem item, System.Guid sisteUtleveringDocumentId, Utlevering utlevering, string m10UtleveringsId)
        {
            this.ProcessUtlevering(item, sisteUtleveringDocumentId, utlevering, m10UtleveringsId, MessageType.MessageTypeSisteUtlevering().V);
        }

        /// <summary>
        /// The M6 and final-delivery entry points leave paperPrescription at its default of false.
        /// </summary>
        private void ProcessUtlevering(VibItem item, System.Guid messageDocumentId, Utlevering utlevering, string m10UtleveringId, string messageType, bool paperPrescription = false)
        {
            // The whole body is skipped when DeliveryInfo already reports this id as processed,
            // and the id is marked at the end of the block.
            if (!item.DeliveryInfo.HasDeliveryBeenProcessed(m10UtleveringId))
            {
                // This is null when any link in the chain is missing, and the null is still passed
                // to the repository.
                var packageCode = utlevering.ReseptDokLegemiddel?.Forskrivning?.Legemiddelpakning?.Varenr;

                this.vibItemRepository.RegisterMessage(item.Id, messageDocumentId, messageType, paperPrescription, packageCode);

                if (utlevering.Annullering)
                {
                    // The holder is captured before RemoveDelivery so that the repository is
                    // written only if the removal actually changed it.
                    var reservedBy = item.DeliveryInfo.ReservedForDeliveryBy;
                    item.DeliveryInfo.RemoveDelivery(utlevering.AnnulleringsId);
                    if (reservedBy != item.DeliveryInfo.ReservedForDeliveryBy)
                    {
                        this.vibItemRepository.RegisterReservedForDeliveryBy(item.Id, item.DeliveryInfo.ReservedForDeliveryBy);
                    }
                }

                // A cancellation without any returned quantity leaves status and reservation unchanged
                if (!utlevering.Annullering
                    || ((utlevering.ReseptDokHandelsvare?.Antall != null && utlevering.ReseptDokHandelsvare.Antall.Value > 0)
                      || (utlevering.ReseptDokLegemiddel?.Antall != null && utlevering.ReseptDokLegemiddel.Antall.Value > 0)
                      || (utlevering.ReseptDokLegemiddel?.Mengde?.V != null && utlevering.ReseptDokLegemiddel.Mengde.V > 0)))
                {
                    // Status changes only for electronic prescriptions or for imported ones not
                    // flagged as paper. For example, an imported item with paperPrescription true
                    // keeps its status.
                    if (item.PrescriptionType == PrescriptionType.ElectronicPrescription
                        || (item.PrescriptionType == PrescriptionType.ImportedPrescription
                            && !paperPrescription))
                    {
                        // A closed flag always sets the closed status. Otherwise Ekspederbar is
                        // set only when the status is empty, so an existing status is never
                        // overwritten here.
                        if (utlevering.Avsluttet != null && utlevering.Avsluttet.V == CsBoolean.True)
                        {
                            item.ReseptStatus = ReseptStatus.ReseptAvsluttet;
                        }
                        else if (string.IsNullOrWhiteSpace(item.ReseptStatus?.V))
                        {
                            item.ReseptStatus = ReseptStatus.Ekspederbar;
                        }
                    }

                    // If valid utlevering and stated "utleverer" then save info
                    if (utlevering.Utleverer != null
                        && (item.DeliveryInfo == null || item.DeliveryInfo.ReservedForDeliveryBy != utlevering.Utleverer.Navn))
                    {
                        // This is written only when the name differs from the current holder. For
                        // a cancellation with a returned quantity, it can replace the holder
                        // stored just above.
                        this.vibItemRepository.RegisterReservedForDeliveryBy(item.Id, utlevering.Utleverer.Navn);
                    }
                }

                // An exception in any earlier step leaves the id unmarked.
                item.DeliveryInfo.DeliveryProcessed(m10UtleveringId);
            }
        }
    }
}
