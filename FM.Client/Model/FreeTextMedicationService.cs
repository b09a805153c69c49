/*
 * Client-side wrapper that forwards free-text medication save, load, search, copy, move and
 * activation calls to an injected WCF service via the ModelServiceBase helpers. Callback overloads
 * deliver results through ExecuteAsync or ExecuteAsyncAction, and the remaining methods wait for
 * and return the service value.
 */
using System;
using System.Collections.Generic;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Client.Framework;

namespace FM.Client.Model
{
    public class FreeTextMedicationService : ModelServiceBase, IFreeTextMedicationService
    {
        private readonly IWcfFreeTextMedicationService service;

        public FreeTextMedicationService(IWcfFreeTextMedicationService service)
        {
            this.service = service;
        }

        public void SaveFreeTextMedication(FreeTextMedicationData data, Action<IResult<Guid>> callback)
        {
            ExecuteAsync(() => service.SaveFreeTextMedication(data), callback, blocking: true);
        }

        public void LoadFreeTextMedication(Guid freeTextMedicationId, Action<IResult<FreeTextMedication>> callback)
        {
            ExecuteAsync(() => service.LoadFreeTextMedication(freeTextMedicationId), callback, blocking: true);
        }

        public FreeTextMedication LoadFreeTextMedication(Guid freeTextMedicationId)
        {
            // Synchronous twin of the callback overload above; both call the same service method.
            return ExecuteAsyncAndWaitForReturn(() => service.LoadFreeTextMedication(freeTextMedicationId), blocking: true);
        }

        public void SetMedicationActive(Guid id, bool active)
        {
            // Unlike the other waiting calls here, this passes no blocking argument and ignores
            // whatever the service returns.
            ExecuteAsyncAndWaitForReturn(() => service.SetMedicationActive(id, active));
        }

        public void GetFreeTextMedicationByCriteria(AllTypesTemplateSearchCriteria criteria, Action<IResult<IList<FreeTextMedicationData>>> callback)
        {
            ExecuteAsync(() => service.GetFreeTextMedicationByCriteria(criteria), callback, blocking: true);
        }

        public FreeTextMedicationData LoadFreeTextMedicationData(Guid id)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.LoadFreeTextMedicationData(id), blocking: true);
        }

        public void CopyFreeTextMedication(Guid source, Guid target, Action<IResult> callback)
        {
            // Copy and move both take a source and target id. They report only success or failure
            // to the callback, because the non-generic IResult carries no value.
            ExecuteAsyncAction(() => service.CopyFreeTextMedication(source, target), callback);
        }

        public void MoveFreeTextMedication(Guid source, Guid target, Action<IResult> callback)
        {
            ExecuteAsyncAction(() => service.MoveFreeTextMedication(source, target), callback);
        }
    }
}
