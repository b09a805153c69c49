/*
 * Fault contract wrapping a SkrivPasientSvar answer. The serialized member is the untyped
 * XElement, and the typed property re-casts it on every read.
 */
using System.Xml.Linq;
using System.Runtime.Serialization;
using FM.Common.DataModel.EpjApi;

namespace FM.Common.ClientServerApi.Faults
{
    [DataContract(Namespace = "http://www.vendor.example/schemas/eResept/forskrivningsmodul/api#1")]
    public class SkrivPasientFault
    {
        [DataMember]
        public XElement Svar { get; private set; }
        public SkrivPasientSvar SkrivPasientSvar => (SkrivPasientSvar)Svar;
        public SkrivPasientFault(SkrivPasientSvar svar)
        {
            Svar = svar.Untyped;
        }
    }
}
