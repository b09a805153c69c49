/*
 * Maps a stored patient entity to a FHIR Patient with the sfm-Patient profile and up to four
 * identifiers taken from its identity records. The Id is the entity Id as a string, so
 * MedicationBundleBuilder.GetFullUrl derives the patient URN from it.
 */
using System.Collections.Generic;
using System.Linq;
using static FM.Common.DataModel.CodingSystems;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Core.Repositories.Impl;
using Hl7.Fhir.Model;
using Patient = Hl7.Fhir.Model.Patient;
using SFM.Fhir.Model.Extensions;

namespace FM.FhirDataExporter.Builders
{
    public static class PatientBuilder
    {
        /// <summary>
        /// Throws if patientEntity or its PatientIdentEntities collection is null.
        /// </summary>
        public static Patient GenerateFhirPatient(PatientEntity patientEntity)
        {
            Patient patientInformation = new Patient();

            patientInformation.Id = patientEntity.Id.ToString();
            patientInformation.Meta = new Meta
            {
                Profile = new List<string>
                {
                    "http://ehelse.no/fhir/StructureDefinition/sfm-Patient"
                }
            };
            // Only the first identity of each type is used; if a patient has two Fnr records, the
            // later one is ignored.
            var dnr = patientEntity.PatientIdentEntities.FirstOrDefault(x => x.IdentityType == Identity.Dnr.V)?.IdentityValue;
            var fnr = patientEntity.PatientIdentEntities.FirstOrDefault(x => x.IdentityType == Identity.Fnr.V)?.IdentityValue;
            var hnr = patientEntity.PatientIdentEntities.FirstOrDefault(x => x.IdentityType == Identity.Hnr.V)?.IdentityValue;
            var xxx = patientEntity.PatientIdentEntities.FirstOrDefault(x => x.IdentityType == Identity.Xxx.V)?.IdentityValue;
            if (dnr != null)
            {
                patientInformation.Dnr(dnr);
            }
            if (fnr != null)
            {
                patientInformation.Fnr(fnr);
            }
            // The H-number has no extension helper here, so the identifier is built directly, with
            // the list created first if it is null.
            if (hnr != null)
            {
                if (patientInformation.Identifier == null)
                {
                    patientInformation.Identifier = new List<Identifier>();
                }
                patientInformation.Identifier.Add(new Identifier()
                {
                    Use = Identifier.IdentifierUse.Official,
                    Type = new CodeableConcept("http://hl7.no/fhir/NamingSystem/FHNR", "H-nummer"),
                    System = "urn:oid:2.16.578.1.12.4.1.4.3",
                    Value = hnr
                });
            }
            // Each identifier is added only when a matching identity exists, so a patient without
            // identities gets none.
            if (xxx != null)
            {
                patientInformation.Xxxid(xxx);
            }

            return patientInformation;
        }
    }
}
