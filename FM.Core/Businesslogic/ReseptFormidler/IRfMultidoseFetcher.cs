/*
 * Declares one call taking a MsgHead, a deregister flag and a patient id, and returning an
 * M271Response.
 */
using System;
using FM.Common.ClientServerApi;
using FM.Common.DataModel.MsgHead.V2006_05_24;

namespace FM.Core.Businesslogic.ReseptFormidler
{
    public interface IRfMultidoseFetcher
    {
        M271Response RegisterMultidoseDoctor(MsgHead signedM271Message, bool deregister, Guid patientId);
    }
}
