/*
 * Loads medication history, M25 and M912 messages for the client through a WCF history service.
 * Most methods hand a lambda and callback to ExecuteAsync. The message getters cast the service
 * result to MsgHead inside that lambda, so the conversion happens where the deferred call runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using VALMEBEX.Common.ClientServerApi;

namespace FM.Client.Model
{
    public class LibHistoryService : ModelServiceBase, ILibHistoryService
    {
        private readonly IWcfLibHistoryService service;

        public LibHistoryService(IWcfLibHistoryService service)
        {
            this.service = service;
        }

        public void LoadLibHistoryForPatient(Guid patientId, Action<IResult<LibHistoryItems>> callback)
        {
            ExecuteAsync(
                () => service.LoadLibHistoryForPatient(patientId),
                callback);
        }

        public void LoadLibInfo(IList<Guid> vibIds, Action<IResult<IEnumerable<LibItemHistoryInfo>>> callback)
        {
            // The identity Select wraps the service result in a deferred enumerable, so callers
            // see only IEnumerable and its items are read when they enumerate it.
            ExecuteAsync(
                () => service.LoadLibInfo(vibIds).Select(libInfo => libInfo),
                callback);
        }

        public void GetM25Message(Guid m25DocumentId, Action<IResult<MsgHead>> callback)
        {
            ExecuteAsync(
                () => (MsgHead)service.GetM25Message(m25DocumentId),
                callback);
        }

        public void GetM25MessageByMsgId(Guid m25MessageId, Action<IResult<MsgHead>> callback)
        {
            ExecuteAsync(
                () => (MsgHead)service.GetM25MessageByMsgId(m25MessageId),
                callback);
        }

        public void LoadMultidoseHistoryForPatient(Guid patientId, Action<IResult<IEnumerable<M25Item>>> callback)
        {
            // The only call in this class that passes a third argument, false, to ExecuteAsync.
            ExecuteAsync(
                () => service.LoadMultidoseHistoryForPatient(patientId),
                callback,
                false);
        }

        public bool PatientHasM25History(Guid patientId)
        {
            // Called directly on the service, not through ExecuteAsync or the waiting helper.
            return service.PatientHasM25History(patientId);
        }

        public void GetM912(String m911MessageId, Action<IResult<MsgHead>> callback)
        {
            ExecuteAsync(
                () => (MsgHead)service.GetM912(m911MessageId),
                callback);
        }
    }
}
