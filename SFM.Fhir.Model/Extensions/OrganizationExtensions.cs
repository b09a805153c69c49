/*
 * Gets and sets an Organization's identifiers under three fixed OID systems, plus an epjinfo
 * extension and an id parsed from its PartOf reference. Each identifier setter creates the list if
 * needed, drops entries of its own system and appends one with the given use (Official by
 * default). Each getter then returns the first match's value. The epjinfo setter also replaces
 * rather than appends, so its getter sees only the latest value.
 */
using Hl7.Fhir.Model;
using SFM.Fhir.Model.ValueSets;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SFM.Fhir.Model.Extensions
{
    public static class OrganizationExtensions
    {
        public static string GetEnh(this Organization org)
        {
            // Returns null when Identifier is null or no entry uses this system; only Identifier
            // is null-guarded, so a null org throws here, unlike GetRsh and GetHerId.
            return org.Identifier?.FirstOrDefault(x => x.System == "urn:oid:2.16.578.1.12.4.1.2.101")?.Value;
        }

        public static void SetEnh(this Organization org, string value, Identifier.IdentifierUse use = Identifier.IdentifierUse.Official)
        {
            if (org.Identifier == null)
            {
                org.Identifier = new List<Identifier>();
            }
            // Removing every identifier with this system before adding leaves exactly one, so the
            // getter's FirstOrDefault returns the new value; identifiers of other systems are
            // untouched.
            org.Identifier.RemoveAll(x => x.System == "urn:oid:2.16.578.1.12.4.1.2.101");
            org.Identifier.Add(new Identifier()
            {
                Use = use,
                System = "urn:oid:2.16.578.1.12.4.1.2.101",
                Value = value
            });
        }

        public static string GetRsh(this Organization org)
        {
            return org?.Identifier?.FirstOrDefault(x => x.System == "urn:oid:2.16.578.1.12.4.1.2.102")?.Value;
        }

        public static void SetRsh(this Organization org, string value, Identifier.IdentifierUse use = Identifier.IdentifierUse.Official)
        {
            if (org.Identifier == null)
            {
                org.Identifier = new List<Identifier>();
            }
            org.Identifier.RemoveAll(x => x.System == "urn:oid:2.16.578.1.12.4.1.2.102");
            org.Identifier.Add(new Identifier()
            {
                Use = use,
                System = "urn:oid:2.16.578.1.12.4.1.2.102",
                Value = value
            });
        }

        public static string GetHerId(this Organization org)
        {
            // Matching is by exact string equality, so identifiers under the longer systems used
            // by GetEnh and GetRsh, which start with this one, are not returned.
            return org?.Identifier?.FirstOrDefault(x => x.System == "urn:oid:2.16.578.1.12.4.1.2")?.Value;
        }

        public static void SetHerId(this Organization org, string value, Identifier.IdentifierUse use = Identifier.IdentifierUse.Official)
        {
            if (org.Identifier == null)
            {
                org.Identifier = new List<Identifier>();
            }
            org.Identifier.RemoveAll(x => x.System == "urn:oid:2.16.578.1.12.4.1.2");
            org.Identifier.Add(new Identifier()
            {
                Use = use,
                System = "urn:oid:2.16.578.1.12.4.1.2",
                Value = value
            });
        }

        public static Extension GetEpjInfo(this Organization org)
        {
            // Null when no extension carries the epjinfo URL.
            return org.GetExtensions("http://ehelse.no/fhir/StructureDefinition/sfm-epjinfo").FirstOrDefault();
        }

        /// <summary>
        /// Removes any existing epjinfo extension before appending, so the getter returns this
        /// one.
        /// </summary>
        public static void SetEpjInfo(this Organization org, Extension value)
        {
            org.RemoveExtension("http://ehelse.no/fhir/StructureDefinition/sfm-epjinfo");
            // The value is added as given, so it is found by GetEpjInfo only if its own Url is the
            // epjinfo URL.
            org.Extension.Add(value);
        }

        /// <summary>
        /// Takes the last '/'-separated segment of PartOf.Reference as a Guid, e.g.
        /// "Organization/3f2504e0-4f89-11d3-9a0c-0305e82c3301" yields that Guid; a null org or
        /// PartOf, a blank reference, or a reference with no '/' yields null.
        /// </summary>
        public static Guid? PartOfId(this Organization org)
        {
            Guid? returnValue = null;
            if (string.IsNullOrWhiteSpace(org?.PartOf?.Reference) == false)
            {
                var temp = org.PartOf.Reference.Split('/');
                if (temp != null && temp.Length > 1)
                {
                    // A trailing slash leaves an empty segment, and a non-Guid id fails TryParse;
                    // both keep the result null.
                    var rawId = temp[temp.Length - 1];

                    Guid gidTest;
                    if (Guid.TryParse(rawId, out gidTest))
                    {
                        returnValue = gidTest;
                    }
                }
            }

            return returnValue;
        }
    }
}
