/*
 * Builds a replacement prescription item from a pharmacy delivery record. RenewIfNeeded first asks
 * IsUnknownMedInFest whether the prescription names a brand product with no Id while the delivery
 * carries a package, and renews only then and only for the head of a history chain. Both renewal
 * paths compare the delivery's simple dosage text with the prescription's and, when they differ,
 * overwrite the delivery's text with the stored Dssn. They then generate a new message through the
 * resept generator, wrap it with the item builder, and copy the dosage text and the InVib flag
 * onto the result. RenewIfNeeded also applies a closed status and the dispensing party's name.
 */
using FM.Common.DataModel;
using static FM.Common.DataModel.CodingSystems;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.M1.V2013_10_08;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.DataModel.Utlevering.V2013_10_08;
using FM.Core.Businesslogic.Resept;

namespace FM.Core.Businesslogic
{
    public class RenewPrescriptionBasedOnDelivery : IRenewPrescriptionBasedOnDelivery
    {
        private readonly IVibItemBuilder vibItemBuilder;
        private readonly IReseptGenerator reseptGenerator;

        public RenewPrescriptionBasedOnDelivery(IVibItemBuilder vibItemBuilder, IReseptGenerator reseptGenerator)
        {
            this.vibItemBuilder = vibItemBuilder;
            this.reseptGenerator = reseptGenerator;
        }

        /// <summary>
        /// Returns null when no renewal happens, so callers must handle a null result.
        /// </summary>
        public VibItem RenewIfNeeded(VibItem prescription, Utlevering delivery)
        {
            var unknown = IsUnknownMedInFest(prescription, delivery);
            VibItem renewed = null;

            if (unknown && prescription.IsHeadOfHistoryChain)
            {
                Utlevering utlevering = delivery;
                // sameDosage stays false when either side lacks ReseptDokLegemiddel or
                // Forskrivning, so a missing side is treated as a changed dosage.
                var sameDosage = false;
                if (utlevering.ReseptDokLegemiddel != null &&
                    utlevering.ReseptDokLegemiddel.Forskrivning != null &&
                    prescription.Prescription.ReseptDokLegemiddel != null &&
                    prescription.Prescription.ReseptDokLegemiddel.Forskrivning != null)
                {
                    sameDosage = utlevering.ReseptDokLegemiddel.Forskrivning.DosVeiledEnkel ==
                                 prescription.Prescription.ReseptDokLegemiddel.Forskrivning.DosVeiledEnkel;
                }

                // This writes into the caller's delivery object, so the generated resept carries
                // the stored Dssn rather than the delivery's own dosage text. A blank Dssn leaves
                // the delivery's text in place.
                if (!sameDosage && utlevering.ReseptDokLegemiddel != null &&
                    utlevering.ReseptDokLegemiddel.Forskrivning != null &&
                    !string.IsNullOrWhiteSpace(prescription.PrescriptionProperties.Dssn))
                    utlevering.ReseptDokLegemiddel.Forskrivning.DosVeiledEnkel = prescription.PrescriptionProperties.Dssn;

                // The final flag is true only when the item is not InVib and its ItemSource is Rf.
                MsgHead newResept = reseptGenerator.CreateReseptFromDelivery(prescription.M1ConvertedClone.MsgInfo.Patient, utlevering, utlevering.Utleveringsdato, !prescription.InVib && prescription.ItemSource == ItemSource.Rf);
                renewed = vibItemBuilder.CreateNewVibItem(
                    prescription.PatientId,
                    prescription.PrescriptionType,
                    prescription.PrescriptionProperties,
                    prescription.AntiCoagulantDosingProperties,
                    newResept,
                    prescription);

                // Runs after the item is built so that Dssn mirrors the dosage text actually
                // present in the generated resept. It is skipped when the dosages matched or the
                // new text is blank.
                if (!sameDosage && renewed.Prescription.ReseptDokLegemiddel != null &&
                    renewed.Prescription.ReseptDokLegemiddel.Forskrivning != null &&
                    !string.IsNullOrWhiteSpace(renewed.Prescription.ReseptDokLegemiddel.Forskrivning.DosVeiledEnkel))
                {
                    renewed.PrescriptionProperties.Dssn = renewed.Prescription.ReseptDokLegemiddel.Forskrivning.DosVeiledEnkel;
                }

                // InVib is copied from the old item, whatever the builder set.
                renewed.InVib = prescription.InVib;

                // For a cancelled delivery (Annullering) neither the closed status nor
                // ReservedForDeliveryBy is set, and the builder's values stay.
                if (!utlevering.Annullering)
                {
                    // The status changes only when Avsluttet is present and equals CsBoolean.True.
                    // A null Avsluttet leaves the status unchanged.
                    if (utlevering.Avsluttet != null && utlevering.Avsluttet.V == CsBoolean.True)
                        renewed.ReseptStatus = ReseptStatus.ReseptAvsluttet;

                    renewed.DeliveryInfo.ReservedForDeliveryBy = utlevering.Utleverer.Navn;
                }
            }

            return renewed;
        }

        /// <summary>
        /// Returns true only when the prescription has a LegemiddelMerkevare whose Id is null or
        /// empty and the delivery contains a Legemiddelpakning. For example, a brand with Id "" and
        /// a delivery with a package gives true, while a brand with a filled Id gives false.
        /// </summary>
        public bool IsUnknownMedInFest(VibItem prescription, Utlevering delivery)
        {
            var unknown = false;
            FM.Common.DataModel.M1.V2013_10_08.Resept resept = prescription.Prescription;
            if (resept != null && resept.ReseptDokLegemiddel != null)
            {
                LegemiddelMerkevare merkevare = resept.ReseptDokLegemiddel.Forskrivning.LegemiddelMerkevare;
                if (merkevare != null && (string.IsNullOrEmpty(merkevare.Id) && (IsPackageDelivery(delivery))))
                {
                    unknown = true;
                }
            }

            return unknown;
        }

        /// <summary>
        /// Follows the same steps as the renewal branch of RenewIfNeeded but runs unconditionally
        /// and uses the caller's prescriptionType. It sets no closed status or dispenser name.
        /// </summary>
        public VibItem Renew(VibItem prescription, Utlevering delivery, CodedString prescriptionType)
        {
            Utlevering utlevering = delivery;
            var sameDosage = false;
            if (utlevering.ReseptDokLegemiddel != null &&
                utlevering.ReseptDokLegemiddel.Forskrivning != null &&
                prescription.Prescription.ReseptDokLegemiddel != null &&
                prescription.Prescription.ReseptDokLegemiddel.Forskrivning != null)
            {
                sameDosage = utlevering.ReseptDokLegemiddel.Forskrivning.DosVeiledEnkel ==
                             prescription.Prescription.ReseptDokLegemiddel.Forskrivning.DosVeiledEnkel;
            }

            // As in RenewIfNeeded, this mutates the caller's delivery before the resept is
            // generated.
            if (!sameDosage && utlevering.ReseptDokLegemiddel != null &&
                utlevering.ReseptDokLegemiddel.Forskrivning != null &&
                !string.IsNullOrWhiteSpace(prescription.PrescriptionProperties.Dssn))
                utlevering.ReseptDokLegemiddel.Forskrivning.DosVeiledEnkel = prescription.PrescriptionProperties.Dssn;

            MsgHead newResept = reseptGenerator.CreateReseptFromDelivery(prescription.M1ConvertedClone.MsgInfo.Patient, utlevering, utlevering.Utleveringsdato, !prescription.InVib && prescription.ItemSource == ItemSource.Rf);
            var renewed = vibItemBuilder.CreateNewVibItem(
                prescription.PatientId,
                prescriptionType,
                prescription.PrescriptionProperties,
                prescription.AntiCoagulantDosingProperties,
                newResept,
                prescription);

            if (!sameDosage && renewed.Prescription.ReseptDokLegemiddel != null &&
                renewed.Prescription.ReseptDokLegemiddel.Forskrivning != null &&
                !string.IsNullOrWhiteSpace(renewed.Prescription.ReseptDokLegemiddel.Forskrivning.DosVeiledEnkel))
            {
                renewed.PrescriptionProperties.Dssn = renewed.Prescription.ReseptDokLegemiddel.Forskrivning.DosVeiledEnkel;
            }

            renewed.InVib = prescription.InVib;

            return renewed;
        }

        private static bool IsPackageDelivery(Utlevering delivery)
        {
            // A delivery with no ReseptDokLegemiddel is never a package delivery.
            return delivery.ReseptDokLegemiddel != null && (delivery.ReseptDokLegemiddel.Forskrivning.Legemiddelpakning != null);
        }
    }
}
