/*
 * Fault contract wrapping a LesVarerIBrukSvar answer. Only the raw XElement is serialized, and the
 * typed property casts it back on every read.
 */
using System.Xml.Linq;
using System.Runtime.Serialization;
using FM.Common.DataModel.EpjApi;

namespace FM.Common.ClientServerApi.Faults
{
    [DataContract(Namespace = "http://www.vendor.example/schemas/eResept/forskrivningsmodul/api#1")]
    public class LesVarerIBrukFault
    {
        [DataMember]
        public XElement Svar { get; private set; }
        public LesVarerIBrukSvar LesVarerIBrukSvar => (LesVarerIBrukSvar)Svar;
        public LesVarerIBrukFault(LesVarerIBrukSvar svar)
        {
            Svar = svar.Untyped;
        }
    }
}
