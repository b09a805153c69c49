/*
 * A serializable link entry with a name, a URL and an owning organization hierarchy id. It also
 * exposes dollar-delimited token strings for callers; the class itself never reads them.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using FM.Common.Utilities;

namespace FM.Common.DataModel
{
    [DataContract]
    public class Hyperlink
    {
        public const string NavnFormStyrkeMacro = "$NavnFormStyrke$";
        public const string AtcMacro = "$ATC$";
        public const string VarenavnMacro = "$Varenavn$";
        public const string VirkestoffMacro = "$Virkestoff$";

        public Hyperlink()
        {
            // Each instance built through this constructor gets a fresh sequential id.
            // DataContract deserialization does not run constructors, so a deserialized object
            // keeps the Id from the data.
            Id = SequentialGuid.NewGuid();
        }

        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Url { get; set; }

        [DataMember]
        public Guid OrganizationHierarchyId { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
