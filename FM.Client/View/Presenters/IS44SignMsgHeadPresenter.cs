/*
 * Declares the signing calls offered for MsgHead messages. The batch methods take a sequence and
 * return a list, and the single-message methods take one MsgHead and return one. SignDocument
 * instead works on an XDocument, takes signature and digest method strings from the caller, and
 * returns a bool.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using FM.Common.DataModel.MsgHead.V2006_05_24;

namespace FM.Client.View.Presenters
{
    public interface IS44SignMsgHeadPresenter
    {
        IList<MsgHead> SignM2Messages(IEnumerable<MsgHead> unsignedEntries);
        IList<MsgHead> SignM271Messages(IEnumerable<MsgHead> unsignedEntries, bool register);
        IList<MsgHead> SignM5Messages(IEnumerable<MsgHead> unsignedEntries);
        MsgHead SignM95Message(MsgHead unsignedEntry);
        MsgHead SignM911Message(MsgHead unsignedEntry);
        MsgHead SignM97Message(MsgHead unsigendEntry);
        MsgHead SignM241Message(MsgHead unsignedEntry);
        IList<MsgHead> SilentSignMessages(IEnumerable<MsgHead> unsignedEntries);
        bool SignDocument(string title, XDocument unsigendEntry, string signatureMethod, string digestMethod);
    }
}
