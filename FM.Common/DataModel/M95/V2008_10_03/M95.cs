/*
 * Declares M95 as an IMessage with an empty body and no members of its own.
 */
using System.Xml.Schema;
using System.Xml.XPath;
using Xml.Schema.Linq;
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;

namespace FM.Common.DataModel.M95.V2008_10_03 {
    public class M95 : IMessage {

    }
}
