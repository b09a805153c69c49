/*
 * Declares three reads that use callbacks only: a filtered list of audit search results, the
 * detail for one audit event, and an XML document for an audit event id.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using FM.Client.Framework;
using FM.Client.ViewModel.HelperClasses.S101;
using FM.Common.DataModel;

namespace FM.Client.Model
{
    public interface IPrescriptionAuditTrailService
    {
        void LoadEvents(PrescriptionAuditInfoSearchFilterInfo filter, Action<IResult<List<PrescriptionAuditInfoSearchResult>>> callback);
        /// <summary>
        /// The callback takes a PrescriptionAuditTrailViewer as its second argument, beside the
        /// IResult holding the PrescriptionAuditInfo.
        /// </summary>
        void LoadAuditEventDetail(PrescriptionAuditTrailViewer auditEvent, Action<IResult<PrescriptionAuditInfo>, PrescriptionAuditTrailViewer> callback);
        void LoadAuditHendelseDocument(Guid auditEventId, Action<IResult<XElement>> callback);
    }
}
