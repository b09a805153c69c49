/*
 * Implements the history service contract on the client. Each operation is wrapped in a lambda and
 * handed to the Execute helper inherited from WcfServiceProxy, which gets its service locator
 * through the constructor. No method adds logic, caching or argument checks, so every value
 * reaches the service as given and every result comes back as returned.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Client.Framework.Wcf;
using FM.Common.Framework;
using VALMEBEX.Common.ClientServerApi;

namespace FM.Client.Model.WcfProxies
{
    public class WcfLibHistoryProxy : WcfServiceProxy<IWcfLibHistoryService>, IWcfLibHistoryService
    {
        public WcfLibHistoryProxy(IServiceLocator serviceLocator)
            : base(serviceLocator)
        {
        }

        public LibHistoryItems LoadLibHistoryForPatient(Guid patientId)
        {
            return Execute(x => x.LoadLibHistoryForPatient(patientId));
        }

        public IList<LibItemHistoryInfo> LoadLibInfo(IList<Guid> vibItemIds)
        {
            return Execute(x => x.LoadLibInfo(vibItemIds));
        }

        public IList<M25Item> LoadMultidoseHistoryForPatient(Guid patientId)
        {
            return Execute(x => x.LoadMultidoseHistoryForPatient(patientId));
        }

        /// <summary>
        /// This lookup takes a document id, while GetM25MessageByMsgId below takes a message id.
        /// Both are plain Guids, so the compiler cannot catch one kind being passed to the other.
        /// </summary>
        public XElement GetM25Message(Guid m25DocumentId)
        {
            return Execute(x => x.GetM25Message(m25DocumentId));
        }

        public XElement GetM25MessageByMsgId(Guid m25MessageId)
        {
            return Execute(x => x.GetM25MessageByMsgId(m25MessageId));
        }

        public bool PatientHasM25History(Guid patientId)
        {
            return Execute(x => x.PatientHasM25History(patientId));
        }

        public XElement GetM912(string m911MessageId)
        {
            return Execute(x => x.GetM912(m911MessageId));
        }
    }
}
