/*
 * Holds an organization's name and two identifiers, fixed after construction; its text form is
 * just the name, and Clone copies it field by field.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace FM.Common.DataModel.Warnings
{
    [DataContract]
    public class Organization
    {
        [JsonConstructor]
        public Organization(string name, string her, string orgNr)
        {
            Name = name;
            Her = her;
            OrgNr = orgNr;
        }

        /// <summary>
        /// A null source gives an organization whose three fields are all null instead of throwing.
        /// </summary>
        public Organization(Organization org)
        {
            Name = org?.Name;
            Her = org?.Her;
            OrgNr = org?.OrgNr;
        }

        [DataMember]
        public string Name { get; private set; }
        [DataMember]
        public string Her { get; private set; }
        [DataMember]
        public string OrgNr { get; private set; }


        public override string ToString()
        {
            return Name;
        }

        public Organization Clone()
        {
            return new Organization(this);
        }
    }
}
