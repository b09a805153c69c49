/*
 * Loads a filtered list of prescription audit events, the detail of one event and its document
 * from the injected IWcfPrescriptionAuditTrailService. Each call goes through the inherited
 * ExecuteAsync and reports through a callback, and unlike the other services here each passes
 * false as the helper's final flag.
 */
using System.Collections.Generic;
using FM.Client.Framework;
using FM.Client.ViewModel.HelperClasses.S101;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using System.Xml.Linq;
using System;

namespace FM.Client.Model
{
    public class PrescriptionAuditTrailService : ModelServiceBase, IPrescriptionAuditTrailService
    {
        private readonly IWcfPrescriptionAuditTrailService service;

        public PrescriptionAuditTrailService(IWcfPrescriptionAuditTrailService service)
        {
            this.service = service;
        }

        public void LoadEvents(PrescriptionAuditInfoSearchFilterInfo filter,
             System.Action<IResult<List<PrescriptionAuditInfoSearchResult>>> callback)
        {            
            this.ExecuteAsync(() => this.service.LoadEvents(filter), callback, false);
        }

        /// <summary>
        /// Only auditEvent.Id reaches the service; the wrapping lambda hands the same auditEvent
        /// back with the result, so the caller can match each detail to the row that asked for it.
        /// </summary>
        public void LoadAuditEventDetail(PrescriptionAuditTrailViewer auditEvent, 
            Action<IResult<PrescriptionAuditInfo>, PrescriptionAuditTrailViewer> callback)
        {
            // A null auditEvent fails as soon as the lambda reads its Id.
            this.ExecuteAsync(() => service.LoadAuditEventDetail(auditEvent.Id),
                res => callback(res, auditEvent), false);
        }

        public void LoadAuditHendelseDocument(Guid auditEventId, Action<IResult<XElement>> callback)
        {
            this.ExecuteAsync(() => service.LoadAuditHendelseDocument(auditEventId), callback, false);
        }
    }
}
