namespace FM.Core.Repositories.Impl
{
    using System;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// The columns of dbo.Prescriptions that LibDatesProvider reads and the mapping above lacks: the patient, and the
    /// dates the prescription was signed, approved and printed.
    /// </summary>
    public partial class PrescriptionEntity
    {
        [Column(DbType = "UniqueIdentifier")]
        public Guid? PatientId { get; set; }

        [Column(DbType = "DateTime")]
        public DateTime? DateOfSigning { get; set; }

        [Column(DbType = "DateTime")]
        public DateTime? DateApproved { get; set; }

        [Column(DbType = "DateTime")]
        public DateTime? DatePrinted { get; set; }
    }
}
