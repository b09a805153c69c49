/*
 * Builds FHIR Practitioner resources from two kinds of doctor entity. Both go through one private
 * helper, which sets Id from the entity's Guid and tags the resource with the sfm Practitioner
 * profile. An HPR number is attached only when the entity's string parses as an Int32. For
 * example, "12345" adds HPR 12345, while empty text, letters or a number beyond Int32 range add
 * none.
 */
using System;
using System.Collections.Generic;
using FM.Core.Repositories.Impl;
using Hl7.Fhir.Model;
using SFM.Fhir.Model.Extensions;
using EnsureThat;

namespace FM.FhirDataExporter.Builders
{
    public static class PractitionerBuilder
    {

        private static Practitioner Practitioner(string id, string hprId)
        {

            var practitioner = new Practitioner()
            {
                Id = id,
                Meta = new Meta
                {
                    Profile = new List<string> { "http://ehelse.no/fhir/StructureDefinition/sfm-Practitioner" }
                }
            };

            var hpr = 0;
            // The HPR value is skipped on failure rather than raising an error, so a bad id still
            // yields a practitioner.
            if (!string.IsNullOrWhiteSpace(hprId) && Int32.TryParse(hprId, out hpr))
            {
                practitioner.Hpr(hpr);
            }
            
            return practitioner;
        }

        public static Practitioner BuildPractitioner(PatientResponsibleDoctorEntity doc)
        {
            // Throws for a null entity before any field is read.
            EnsureArg.IsNotNull(doc);
            return Practitioner(doc.Id.ToString(), doc.HprId);
        }

        public static Practitioner BuildPractitioner(MultidoseDoctorEntity doc)
        {
            EnsureArg.IsNotNull(doc);
            return Practitioner(doc.Id.ToString(), doc.Hpr);
        }
    }
}
