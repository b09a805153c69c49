/*
 * Saves and loads delivery summaries for a prescription, identified by Guid or by string.
 */
using System.Collections.Generic;
using FM.Common.DataModel;

namespace FM.Core.Repositories
{
    public interface IDeliveryRepository
    {
        void Save(System.Guid prescriptionId, IList<DeliverySummaryInfo> deliveryInfoList);

        IList<DeliverySummaryInfo> Load(System.Guid prescriptionId);

        /// <summary>
        /// This string-id overload returns IEnumerable rather than the IList of the Guid overload.
        /// </summary>
        IEnumerable<DeliverySummaryInfo> Load(string prescriptionId);
    }
}
