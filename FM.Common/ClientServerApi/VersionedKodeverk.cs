/*
 * Pairs one code set with a binary version. The code set is stored as a raw XElement for
 * serialization, and Kodeverk converts to and from that element on each get and set.
 */
using FM.Common.DataModel.M30.V2013_10_08;
using System.Data.Linq;
using System.Runtime.Serialization;
using System.Xml.Linq;

namespace FM.Common.ClientServerApi
{
    [DataContract]
    public class VersionedKodeverk
    {
        [DataMember]
        public XElement Data { get; private set; }

        [DataMember]
        public Binary Version { get; private set; }

        public OppfKodeverk Kodeverk { get => (OppfKodeverk)Data; set => Data = value.Untyped; }

        public VersionedKodeverk(Binary version, OppfKodeverk kodeverk)
        {
            Version = version;
            Kodeverk = kodeverk;
        }
    }
}
