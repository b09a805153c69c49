/*
 * Processes deliveries from an M912 and an M25Item for the given patient id.
 */
using FM.Common.DataModel;
using FM.Common.DataModel.M912.V2018_07_01;
using System;

namespace FM.Core.Businesslogic.MultidoseHandlers
{
    public interface IProcessM25Deliveries
    {
        void ProcessDeliveries(M912 m912, M25Item m25, Guid patientId);
    }
}
