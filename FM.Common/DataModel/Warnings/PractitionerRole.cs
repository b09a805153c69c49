/*
 * Links a practitioner to an organization; the copy constructor copies both parts into new objects
 * instead of sharing them.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace FM.Common.DataModel.Warnings
{
    public class PractitionerRole
    {
        [JsonConstructor]
        public PractitionerRole(Practitioner practitioner, Organization organization)
        {
            Practitioner = practitioner;
            Organization = organization;
        }

        public PractitionerRole(PractitionerRole pr)
        {
            // A null part becomes a new object with null fields rather than null; pr itself must
            // not be null.
            Practitioner = new Practitioner(pr.Practitioner);
            Organization = new Organization(pr.Organization);
        }

        [DataMember]
        public Practitioner Practitioner { get; private set; }

        [DataMember]
        public Organization Organization { get; private set; }
    }
}
