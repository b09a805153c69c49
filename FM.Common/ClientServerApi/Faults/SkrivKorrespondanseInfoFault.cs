/*
 * Fault contract wrapping a SkrivKorrespondanseInfoSvar answer. Only its untyped XElement is
 * serialized, and the typed property casts that element again each time it is read.
 */
using System.Xml.Linq;
using System.Runtime.Serialization;
using FM.Common.DataModel.EpjApi;

namespace FM.Common.ClientServerApi.Faults
{
    [DataContract(Namespace = "http://www.vendor.example/schemas/eResept/forskrivningsmodul/api#1")]
    public class SkrivKorrespondanseInfoFault
    {
        [DataMember]
        public XElement Svar { get; private set; }
        public SkrivKorrespondanseInfoSvar SkrivKorrespondanseInfoSvar => (SkrivKorrespondanseInfoSvar)Svar;
        public SkrivKorrespondanseInfoFault(SkrivKorrespondanseInfoSvar svar)
        {
            Svar = svar.Untyped;
        }
    }
}
