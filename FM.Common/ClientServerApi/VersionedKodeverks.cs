/*
 * Holds several code sets under one binary version, serialized as a list of raw XElements that
 * Kodeverks converts on access.
 */
using FM.Common.DataModel.M30.V2013_10_08;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Linq;

namespace FM.Common.ClientServerApi
{
    [DataContract]
    public class VersionedKodeverks
    {
        [DataMember]
        public IList<XElement> Data { get; private set; }

        [DataMember]
        public Binary Version { get; private set; }

        /// <summary>
        /// Each get builds a new list by converting every element, so adding or removing items in
        /// the returned list does not change Data. Each set replaces Data with the converted
        /// elements.
        /// </summary>
        public IList<OppfKodeverk> Kodeverks { get => Data.Select(d => (OppfKodeverk)d).ToList(); set => Data = value.Select(v => v.Untyped).ToList(); }

        public VersionedKodeverks(Binary version, IList<OppfKodeverk> kodeverks)
        {
            Version = version;
            Kodeverks = kodeverks;
        }
    }
}
