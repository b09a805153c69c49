/*
 * Forwards prescription audit queries through the inherited Execute helper, passing arguments
 * unchanged. LoadEvents takes a search filter and returns a list of result rows. The detail and
 * document calls each take one audit event id and return a PrescriptionAuditInfo or that event's
 * XElement document.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using FM.Client.Framework.Wcf;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework;

namespace FM.Client.Model.WcfProxies
{
    public class WcfPrescriptionAuditTrailServiceProxy : WcfServiceProxy<IWcfPrescriptionAuditTrailService>, IWcfPrescriptionAuditTrailService
    {
        public WcfPrescriptionAuditTrailServiceProxy(IServiceLocator serviceLocator) : base(serviceLocator)
        {
        }

        public List<PrescriptionAuditInfoSearchResult> LoadEvents(PrescriptionAuditInfoSearchFilterInfo filter)
        {
            return Execute(x => x.LoadEvents(filter));
        }

        public PrescriptionAuditInfo LoadAuditEventDetail(Guid auditEventId)
        {
            return Execute(x => x.LoadAuditEventDetail(auditEventId));
        }

        public XElement LoadAuditHendelseDocument(Guid auditEventId)
        {
            return Execute(x => x.LoadAuditHendelseDocument(auditEventId));
        }
    }
}
