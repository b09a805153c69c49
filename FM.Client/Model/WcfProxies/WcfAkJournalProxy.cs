/*
 * Gives the client the anticoagulant journal service contract by forwarding each call through the
 * inherited Execute helper. Execute gets a lambda that invokes the same-named operation with the
 * same arguments, and each method returns whatever Execute returns. The base is built from the
 * service locator passed to the constructor. Patient ids, the includeRemoved flag and the
 * only-active flags reach the service untouched, so any filtering they control happens behind the
 * contract.
 */
using System;
using System.Collections.Generic;
using FM.Client.Framework.Wcf;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework;
using VALMEBEX.Common.DataModel;

namespace FM.Client.Model.WcfProxies
{
    public class WcfAkJournalProxy : WcfServiceProxy<IWcfAkJournalService>, IWcfAkJournalService
    {
        public WcfAkJournalProxy(IServiceLocator serviceLocator) : base(serviceLocator)
        {
        }

        public VibItem GetVibItemWithAkHistory(Guid vibItemId, Guid? patientId, bool includeRemoved)
        {
            return Execute(x => x.GetVibItemWithAkHistory(vibItemId, patientId, includeRemoved));
        }

        public List<AntiCoagulantJournal> GetAllAkVibWithJournalForPatient(Guid patientId)
        {
            return Execute(x => x.GetAllAkVibWithJournalForPatient(patientId));
        }

        public bool HasAnticoagulantJournals(Guid patientId, bool onlyActiveJournals)
        {
            return Execute(x => x.HasAnticoagulantJournals(patientId, onlyActiveJournals));
        }

        public List<VibItem> GetAllAnticoagulantVibItems(Guid patientId, bool onlyActiveItems)
        {
            return Execute(x => x.GetAllAnticoagulantVibItems(patientId, onlyActiveItems));
        }

        public bool HasAnticoagulantVibItems(Guid patientId, bool onlyActiveItems)
        {
            return Execute(x => x.HasAnticoagulantVibItems(patientId, onlyActiveItems));
        }
    }
}
