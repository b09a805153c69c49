/*
 * Maps a resource's runtime type to the structure-definition URL used to validate it. Types not
 * listed have no URL.
 */
using System;
using System.Collections.Generic;
using Hl7.Fhir.Model;

namespace SFM.Fhir.Model.Resources
{
    public static class ValidationTypes
    {
        /// <summary>
        /// Lookup is by exact runtime type, so subclasses of the listed types return null. A null
        /// resource throws NullReferenceException.
        /// </summary>
        public static string GetType(object resource)
        {
            return types.ContainsKey(resource.GetType()) ? types[resource.GetType()] : null;
        }

        /// <summary>
        /// Private and only read, so the four entries are fixed; Patient is included here.
        /// </summary>
        private static Dictionary<Type, string> types = new Dictionary<Type, string>()
        {
            {typeof(Practitioner), "http://ehelse.no/fhir/StructureDefinition/sfm-Practitioner"},
            {typeof(Organization), "http://example.org/fhir/StructureDefinition/sfm-Organization"},
            {typeof(Person), "http://ehelse.no/fhir/StructureDefinition/sfm-Person"},
            {typeof(Patient), "http://ehelse.no/fhir/StructureDefinition/sfm-Patient"},
        };
    }
}
