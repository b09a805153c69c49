/*
 * Loads Lib history, Lib info and multidose M25 history for a patient, and fetches single M25 or
 * M912 messages as MsgHead. Every load uses a callback except PatientHasM25History, which blocks
 * and returns a bool. M25 messages can be fetched by document id or message id, while M912 is
 * fetched by the M911 message id string.
 */
using System;
using System.Collections.Generic;
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using VALMEBEX.Common.ClientServerApi;

namespace FM.Client.Model
{
    public interface ILibHistoryService
    {
        void LoadLibHistoryForPatient(Guid patientId, Action<IResult<LibHistoryItems>> callback);
        void LoadLibInfo(IList<Guid> vibIds, Action<IResult<IEnumerable<LibItemHistoryInfo>>> callback);
        void LoadMultidoseHistoryForPatient(Guid patientId, Action<IResult<IEnumerable<M25Item>>> callback);
        void GetM25Message(Guid m25DocumentId, Action<IResult<MsgHead>> callback);
        void GetM25MessageByMsgId(Guid m25MessageId, Action<IResult<MsgHead>> callback);
        bool PatientHasM25History(Guid patientId);
        void GetM912(string m911MessageId, Action<IResult<MsgHead>> callback);
    }
}
