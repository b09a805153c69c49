/*
 * Gets and sets the two national identifiers on a FHIR Person, using the same OID systems as the
 * Patient helpers. Unlike those, the getters return the whole Identifier rather than its value,
 * and the setters take their type coding from NamingSystemsCodes. Each setter removes identifiers
 * of its system before appending one, with Official as the default use.
 */
using Hl7.Fhir.Model;
using SFM.Fhir.Model.ValueSets;
using System.Linq;

namespace SFM.Fhir.Model.Extensions
{
    public static class PersonExtensions
    {
        public static Identifier Fnr(this Person person)
        {
            // Null when Identifier is null or has no entry with this system; callers read Value
            // themselves.
            return person.Identifier?.FirstOrDefault(x => x.System == "urn:oid:2.16.578.1.12.4.1.4.1");
        }

        public static void Fnr(this Person person, string value)
        {
            person.Fnr(value, Identifier.IdentifierUse.Official);
        }

        public static void Fnr(this Person person, string value, Identifier.IdentifierUse use)
        {
            if (person.Identifier == null)
            {
                person.Identifier = new System.Collections.Generic.List<Identifier>();
            }
            // Removing first keeps one identifier per system, so the getter's FirstOrDefault sees
            // the value just set.
            person.Identifier.RemoveAll(x => x.System == "urn:oid:2.16.578.1.12.4.1.4.1");
            person.Identifier.Add(new Identifier()
            {
                Use = use,
                Type = NamingSystemsCodes.Fnr,
                System = "urn:oid:2.16.578.1.12.4.1.4.1",
                Value = value
            });
        }

        public static Identifier Dnr(this Person person)
        {
            return person.Identifier?.FirstOrDefault(x => x.System == "urn:oid:2.16.578.1.12.4.1.4.2");
        }

        public static void Dnr(this Person person, string value)
        {
            person.Dnr(value, Identifier.IdentifierUse.Official);
        }

        public static void Dnr(this Person person, string value, Identifier.IdentifierUse use)
        {
            if (person.Identifier == null)
            {
                person.Identifier = new System.Collections.Generic.List<Identifier>();
            }
            // Only entries of this system are removed, so an Fnr identifier set earlier stays
            // alongside the new Dnr.
            person.Identifier.RemoveAll(x => x.System == "urn:oid:2.16.578.1.12.4.1.4.2");
            person.Identifier.Add(new Identifier()
            {
                Use = use,
                Type = NamingSystemsCodes.Dnr,
                System = "urn:oid:2.16.578.1.12.4.1.4.2",
                Value = value
            });
        }
    }
}
