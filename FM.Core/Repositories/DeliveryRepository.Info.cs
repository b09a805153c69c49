namespace FM.Core.Repositories
{
    using System;

    using FM.Common.DataModel;
    using FM.Common.DataModel.Stds;
    using FM.Core.Repositories.Impl;

    /// <summary>
    /// The delivery summaries of a prescription as the item carries them (VibItemRepository.ConvertToVibItem), made the
    /// way M96CacheRepository makes those of a cached M96 answer.
    /// </summary>
    public partial class DeliveryRepository
    {
        public static DeliverySummaryInfo CreateInfoFromEntity(PrescriptionDeliverySummaryEntity entity)
        {
            return new DeliverySummaryInfo
                       {
                           VareNr = entity.Varenr,
                           Name = entity.Name,
                           PackingSize = entity.PackageSizeValue == null || String.IsNullOrWhiteSpace(entity.PackageSizeUnit) ? null : new PQ { V = (double?)entity.PackageSizeValue, U = entity.PackageSizeUnit },
                           DeliveredPackagesTotal = entity.DeliveredPackagesTotal,
                           DeliveredPackagesLast = entity.DeliveredPackagesLast,
                           TimeOfLastDelivery = entity.TimeOfLastDelivery
                       };
        }
    }
}
