/*
 * Declares a void call with a forceSending flag and two MsgHead builders for an Institution, the
 * unsigned one also taking a User sender.
 */
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;

namespace FM.Core.Businesslogic.ReseptFormidler
{
    public interface IRfVerify
    {
        void CheckSystemVersionAndSendRFVerify(bool forceSending);
        MsgHead GenerateNewRfVerify(Institution institution, bool requestAsync);
        MsgHead GenerateNewUnsignedRfVerify(Institution institution, User sender, bool requestAsync);
    }
}
