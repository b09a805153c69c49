/*
 * Holds a practitioner's given and family names with two identifiers, fixed after construction.
 * Its text form is "Family, Given", and Clone goes through the copy constructor, which accepts a
 * null source.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace FM.Common.DataModel.Warnings
{
    [DataContract]
    public class Practitioner
    {

        [JsonConstructor]
        public Practitioner(string givenName, string familyName, string hpr, string herId = null)
        {
            GivenName = givenName;
            FamilyName = familyName;
            Hpr = hpr;
            HerId = herId;
        }

        /// <summary>
        /// A null source gives a practitioner whose four fields are all null.
        /// </summary>
        public Practitioner(Practitioner practitioner)
        {
            GivenName = practitioner?.GivenName;
            FamilyName = practitioner?.FamilyName;
            // HerId is copied, so copies and clones keep the same HerId.
            Hpr = practitioner?.Hpr;
            HerId = practitioner?.HerId;
        }

        [DataMember]
        public string GivenName { get; private set; }
        [DataMember]
        public string FamilyName { get; private set; }
        [DataMember]
        public string Hpr { get; private set; }
        [DataMember]
        public string HerId { get; private set; }
        

        /// <summary>
        /// Null names still format, so a practitioner with no names prints ", " rather than an
        /// empty string.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}, {1}", FamilyName, GivenName);
        }

        public Practitioner Clone()
        {
            return new Practitioner(this);
        }
    }
}
