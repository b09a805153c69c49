/*
 * Proxy for prescription protocol operations: searching, saving, deleting and counting protocols,
 * and listing the templates available to them. Each method captures its arguments in a lambda,
 * runs it against the protocol service contract through the inherited Execute and returns that
 * call's result.
 */
using System;
using System.Collections.Generic;
using FM.Client.Framework.Wcf;
using FM.Common;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework;
using VALMEBEX.Common.DataModel;

namespace FM.Client.Model.WcfProxies
{
    public class WcfPrescriptionProtocolServiceProxy : WcfServiceProxy<IWcfPrescriptionProtocolService>, IWcfPrescriptionProtocolService
    {
        //IMPORTANT: WCF operations may throw exceptions that must be handled in VM 
        public WcfPrescriptionProtocolServiceProxy(IServiceLocator serviceLocator)
            : base(serviceLocator)
        { }

        public IList<PrescriptionProtocol> Get(BaseTemplateSearchCriteria criteria)
        {
            return Execute(x => x.Get(criteria));
        }

        public Guid? Save(PrescriptionProtocol prescriptionProtocol)
        {
            return Execute(x => x.Save(prescriptionProtocol));
        }

        public void Delete(Guid protocolId)
        {
            // Delete and UpdateTemplateLists use the void form of Execute, so the caller gets no
            // confirmation value back from either call.
            Execute(x => x.Delete(protocolId));
        }

        public IList<VibItemInfoBase> GetAvailableLibTemplates(BaseTemplateSearchCriteria criteria)
        {
            return Execute(x => x.GetAvailableLibTemplates(criteria));
        }

        public IList<PrescriptionProtocol> GetProtocolsByTemplateId(Guid templateId)
        {
            return Execute(x => x.GetProtocolsByTemplateId(templateId));
        }

        public void UpdateTemplateLists(IList<PrescriptionProtocol> prescriptionProtocols)
        {
            Execute(x => x.UpdateTemplateLists(prescriptionProtocols));
        }

        public IList<PrescriptionProtocol> Search(string searchString, bool isExtendedSearch, Guid? orgId, Guid patientId, IList<LibItemInfo> currentMedications)
        {
            // All five search inputs, including the nullable organization id and the patient's
            // current medication list, are captured by the lambda and passed on in the same order.
            return Execute(x => x.Search(searchString, isExtendedSearch, orgId, patientId, currentMedications));
        }

        public int GetProtocolCountByTemplateId(Guid templateId)
        {
            return Execute(x => x.GetProtocolCountByTemplateId(templateId));
        }

        public int GetProtocolRefCountByTemplateByOrganizationId(Guid organizationId)
        {
            return Execute(x => x.GetProtocolRefCountByTemplateByOrganizationId(organizationId));
        }
    }
}
