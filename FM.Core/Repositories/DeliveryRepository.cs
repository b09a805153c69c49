namespace FM.Core.Repositories
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using FM.Common.DataModel;
    using FM.Core.Repositories.Impl;

    /// <summary>
    /// The delivery summaries of a prescription (dbo.PrescriptionDeliverySummaries, one row per article number), as the
    /// M96 answers and imports hand them over (VibItemProvider, ImportToVibAction).
    /// </summary>
    public partial class DeliveryRepository : IDeliveryRepository
    {
        private readonly IDataContextProvider dataContextProvider;

        public DeliveryRepository(IDataContextProvider dataContextProvider)
        {
            this.dataContextProvider = dataContextProvider;
        }

        /// <summary>
        /// Replaces the prescription's summaries with the given ones. Two summaries of the same article number make one
        /// row: the one with the latest delivery.
        /// </summary>
        public void Save(Guid prescriptionId, IList<DeliverySummaryInfo> deliveryInfoList)
        {
            var db = dataContextProvider.GetNewDataContext();
            db.PrescriptionDeliverySummaryEntities.DeleteAllOnSubmit(db.PrescriptionDeliverySummaryEntities.Where(d => d.PrescriptionId == prescriptionId));
            foreach (var info in (deliveryInfoList ?? new List<DeliverySummaryInfo>()).GroupBy(x => x.VareNr ?? string.Empty)
                         .Select(g => g.OrderByDescending(x => x.TimeOfLastDelivery).First()))
            {
                db.PrescriptionDeliverySummaryEntities.InsertOnSubmit(new PrescriptionDeliverySummaryEntity
                {
                    PrescriptionId = prescriptionId,
                    Varenr = info.VareNr ?? string.Empty,
                    Name = info.Name,
                    PackageSizeValue = info.PackingSize?.V == null ? (decimal?)null : Convert.ToDecimal(info.PackingSize.V),
                    PackageSizeUnit = info.PackingSize?.U,
                    DeliveredPackagesTotal = info.DeliveredPackagesTotal,
                    DeliveredPackagesLast = info.DeliveredPackagesLast,
                    TimeOfLastDelivery = info.TimeOfLastDelivery
                });
            }

            db.SubmitChanges();
        }

        /// <summary>The prescription's summaries, the latest delivery first.</summary>
        public IList<DeliverySummaryInfo> Load(Guid prescriptionId)
        {
            var db = dataContextProvider.GetNewDataContext();
            return db.PrescriptionDeliverySummaryEntities.Where(d => d.PrescriptionId == prescriptionId).ToList()
                .OrderByDescending(d => d.TimeOfLastDelivery).Select(CreateInfoFromEntity).ToList();
        }

        /// <summary>The summaries of the prescription with this id, or of the prescriptions that carry it as their RF id.</summary>
        public IEnumerable<DeliverySummaryInfo> Load(string prescriptionId)
        {
            if (string.IsNullOrWhiteSpace(prescriptionId))
            {
                return new List<DeliverySummaryInfo>();
            }

            var db = dataContextProvider.GetNewDataContext();
            Guid id;
            var ids = db.PrescriptionEntities.Where(p => p.ReseptRfId == prescriptionId).Select(p => p.Id).ToList();
            if (Guid.TryParse(prescriptionId, out id))
            {
                ids.Add(id);
            }

            return ids.Distinct().SelectMany(Load).ToList();
        }
    }
}
