using FM.Common.DataModel;
using FM.Common.DataModel.Utlevering.V2013_10_08;

namespace FM.Core.Businesslogic
{
    /// <summary>
    /// Decides whether a dispensing record should lead to a renewed prescription.
    /// </summary>
    public interface IRenewPrescriptionBasedOnDelivery
    {
        /// <summary>
        /// Renews prescription based on logic checking dispensing unit and if
        /// All observations contain values for compoundRenewalNotPermittedBasedOnObservationCheckCode
        /// </summary>
        VibItem RenewIfNeeded(VibItem prescription, Utlevering delivery);

        /// <summary>
        /// Really qualifies as changes not recognized by FEST
        /// </summary>
        bool IsUnknownMedInFest(VibItem prescription, Utlevering delivery);

        /// <summary>
        /// Renew item
        /// </summary>
        VibItem Renew(VibItem prescription, Utlevering delivery, CodedString prescriptionType);
    }
}
