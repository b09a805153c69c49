/*
 * A shared type-to-profile URL table, keyed by exact runtime type.
 */
using Hl7.Fhir.Model;
using System;
using System.Collections.Generic;

namespace SFM.Fhir.Model
{
    public static class SupportedTypes
    {
        /// <summary>
        /// The field is public and not readonly. Any code can replace it or add and remove entries,
        /// and every user sees the change. Patient is not listed.
        /// </summary>
        public static Dictionary<Type, string> Types = new Dictionary<Type, string>() {
                    {typeof(Practitioner), "http://ehelse.no/fhir/StructureDefinition/sfm-Practitioner" },
                    {typeof(Organization), "http://example.org/fhir/StructureDefinition/sfm-Organization" },
                    {typeof(Person), "http://ehelse.no/fhir/StructureDefinition/sfm-Person" },
                };
    }
}
