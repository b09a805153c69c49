namespace FM.Core.Repositories
{
    using System;

    /// <summary>
    /// The update prescription result.
    /// </summary>
    public class UpdateResult
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UpdateResult"/> class.
        /// </summary>
        /// <param name="treatmentId">
        /// The treatment id.
        /// </param>
        /// <param name="prescriptionId">
        /// The prescription id
        /// </param>
        public UpdateResult(Guid treatmentId, Guid prescriptionId)
        {
            // Both ids are fixed at construction and cannot change afterwards.
            this.TreatmentId = treatmentId;
            this.PrescriptionId = prescriptionId;
        }

        /// <summary>
        /// Gets the treatment Id.
        /// </summary>
        public Guid TreatmentId { get; }

        /// <summary>
        /// Gets the prescription Id.
        /// </summary>
        public Guid PrescriptionId { get; }
    }
}
