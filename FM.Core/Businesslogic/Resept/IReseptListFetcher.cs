/*
 * Fetches a resept list using a signed M95 MsgHead for one patient; the answer is a
 * MsgHeadOrAppRec.
 */
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Core.Repositories;
using System;

namespace FM.Core.Businesslogic.Resept
{
    public interface IReseptListFetcher
    {
        MsgHeadOrAppRec FetchReseptList(MsgHead signedM95Message, Guid patientId);
    }
}
